using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace TORTEVIK.XML
{
    /// <summary>
    /// Module semantics, so VB callers can use these members without the class name.
    /// </summary>
    [StandardModule]
    public sealed class GetXmlFromHttp
    {
        public static object GetHttpPage(object HttpUrl)
        {
            //got data?
            if (HttpUrl == null
                || Strings.Len(HttpUrl) < 18
                || Operators.ConditionalCompareObjectEqual(HttpUrl, "$False$", false))
                return "$False$";

            //build XML http object 
            object Http = Interaction.CreateObject("MSXML2.XMLHTTP", "");

            //open a connection
            Interaction.CallByName(Http, "Open", CallType.Method, "GET", HttpUrl, false);

            //Send the request
            Interaction.CallByName(Http, "Send", CallType.Method);

            //got data?
            if (Operators.ConditionalCompareObjectNotEqual(Interaction.CallByName(Http, "Readystate", CallType.Get), 4, false))
            {
                Http = null;
                return "$False$";
            }

            //output the response body
            object HttpResults = BytesToBstr(Interaction.CallByName(Http, "responseBody", CallType.Get),
                                             "utf-8");
            Http = null;
            HttpUrl = null;

            //turn off any errors
            if (Information.Err().Number != 0) Information.Err().Clear();

            //bye
            return HttpResults;
        }

        /// <summary>
        /// Same flow as the one-argument overload, but Cset is handed straight to the stream's
        /// Charset property.
        /// </summary>
        public static object GetHttpPage(object HttpUrl,
                                         object Cset)
        {
            //got data?
            if (HttpUrl == null
                || Strings.Len(HttpUrl) < 18
                || Operators.ConditionalCompareObjectEqual(HttpUrl, "$False$", false))
                return "$False$";

            //build XML http object 
            object Http = Interaction.CreateObject("MSXML2.XMLHTTP", "");

            //open a connection
            Interaction.CallByName(Http, "Open", CallType.Method, "GET", HttpUrl, false);

            //Send the request
            Interaction.CallByName(Http, "Send", CallType.Method);

            //got data?
            if (Operators.ConditionalCompareObjectNotEqual(Interaction.CallByName(Http, "Readystate", CallType.Get), 4, false))
            {
                Http = null;
                return "$False$";
            }

            //output the response body
            object HttpResults = BytesToBstr(Interaction.CallByName(Http, "responseBody", CallType.Get),
                                             Cset);
            Http = null;
            HttpUrl = null;

            //turn off any errors
            if (Information.Err().Number != 0) Information.Err().Clear();

            //bye
            return HttpResults;
        }

        /// <summary>
        /// Identical to the one-argument GetHttpPage, decoding as UTF-8.
        /// </summary>
        public static object GetHttpPageA(object HttpUrl)
        {
            //got data?
            if (HttpUrl == null
                || Strings.Len(HttpUrl) < 18
                || Operators.ConditionalCompareObjectEqual(HttpUrl, "$False$", false))
                return "$False$";

            //build XML http object 
            object Http = Interaction.CreateObject("MSXML2.XMLHTTP", "");

            //open a connection
            Interaction.CallByName(Http, "Open", CallType.Method, "GET", HttpUrl, false);

            //Send the request
            Interaction.CallByName(Http, "Send", CallType.Method);

            //got data?
            if (Operators.ConditionalCompareObjectNotEqual(Interaction.CallByName(Http, "Readystate", CallType.Get), 4, false))
            {
                Http = null;
                return "$False$";
            }

            //output the response body
            object HttpResults = BytesToBstr(Interaction.CallByName(Http, "responseBody", CallType.Get),
                                             "utf-8");
            Http = null;
            HttpUrl = null;

            //turn off any errors
            if (Information.Err().Number != 0) Information.Err().Clear();

            //bye
            return HttpResults;
        }

        private static object BytesToBstr(object Body, object Cset)
        {
            // Only decoding is guarded here; a COM failure in the request steps of GetHttpPage is
            // not caught and reaches the caller.
            try
            {
                //create an adodb stream object
                object objStream = Interaction.CreateObject("adodb.stream", "");
                // Binary type (1) is needed so the raw responseBody bytes can be written.
                Interaction.CallByName(objStream, "Type", CallType.Let, 1);
                // Read/write mode (3) lets the bytes written be read back as text.
                Interaction.CallByName(objStream, "Mode", CallType.Let, 3);
                // ADO only allows Type to change at position 0, so the Position reset below must
                // come before switching to text.
                Interaction.CallByName(objStream, "Open", CallType.Method);

                //place http response into the stream
                Interaction.CallByName(objStream, "Write", CallType.Method, Body);

                //seek the first byte of the stream
                Interaction.CallByName(objStream, "Position", CallType.Let, 0);

                //set the stream to text
                Interaction.CallByName(objStream, "Type", CallType.Let, 2);

                //set the stream charset
                Interaction.CallByName(objStream, "Charset", CallType.Let, Cset);

                //send converted text back to function result
                object Result = Interaction.CallByName(objStream, "ReadText", CallType.Method);

                //close the stream
                Interaction.CallByName(objStream, "Close", CallType.Method);
                objStream = null;

                //bye
                return Result;
            }
            catch (Exception ex)
            {
                // Any decoding failure, such as an unknown charset, yields "" rather than
                // "$False$", and the error is cleared so Err stays clean.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
                return "";
            }
        }
    }
}
