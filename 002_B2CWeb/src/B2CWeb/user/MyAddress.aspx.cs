/*
 * Fills the stCountry drop-down with one option per country from CountryBL, using the name as the
 * visible text and the id as the option value.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using b2cWebBLL;
using b2cModel;
using b2cCommon;

namespace b2cWeb.user
{
    public partial class MyAddress : System.Web.UI.Page
    {
        private ProvinceBL provincebl = new ProvinceBL();
        private UserReceivingAddressBL addressbl = new UserReceivingAddressBL();
        private UserReceivingAddress address = new UserReceivingAddress();
        private CountryBL countryBl=new CountryBL();
        protected void Page_Load(object sender,EventArgs e)
        {
            // The list is loaded on every request, including postbacks; an empty list leaves the
            // drop-down with whatever items its markup declares.
            List<Country> list = countryBl.GetCountryList();
            for (int i = 0; i < list.Count; i++)
            {
                string key = list[i].CountryId.ToString();
                string value = list[i].CountryName;
                this.stCountry.Items.Add(new System.Web.UI.WebControls.ListItem(value, key));
            }
      
        }   
    }
}
