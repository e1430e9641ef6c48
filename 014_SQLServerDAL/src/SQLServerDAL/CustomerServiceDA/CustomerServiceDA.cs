/*
 * Stores question records linked to phone call records and reads them back a page at a time,
 * building SQL text and handing it to MySqlHelper. Add writes one row and returns the helper's
 * state string. GetQuestionList asks the helper for one page of questions joined to their call
 * record. It turns the rows into RECORDQUESTION objects only when the helper returns the state
 * "000000".
 */
using System;
using System.Collections.Generic;
using System.Data;
using static SQLServerDAL.SqlManager;
using SiteCommon;
using Model;

namespace SQLServerDAL.CustomerServiceDA
{
    using RECORDQUESTION = Model.RECORDQUESTION;
    public class RecordQuestionDA
    {
        public string Add(RECORDQUESTION question)
        {
            // Each text field goes through Common.SqlReplace before it is quoted into the
            // statement. CallRecordId is put in unquoted and without that step.
            question.Title = Common.SqlReplace(question.Title);
            question.Question = Common.SqlReplace(question.Question);
            question.Answer = Common.SqlReplace(question.Answer);
            string sql = "insert into RecordQuestion(Title,Question,Answer,CallRecordId)"
                            + "values('" + question.Title + "','" + question.Question
                                            + "','" + question.Answer + "',"+question.CallRecordId+")";
            // The affected row count is read into a local and dropped, so the caller gets only the
            // helper's state string.
            int affectRowCount = 0;
            return MySqlHelper.ExecNonSql(sql, out affectRowCount);
        }
        public string GetQuestionList(int pageIndex
                                        , int pageSize
                                        , string callPhone
                                        , out List<RECORDQUESTION> questionList
                                        , out int recordCount)
        {
            // The out values are set first so every return path assigns them. When the state is
            // not "000000", the caller gets a null list and whatever count the helper wrote.
            questionList = null;
            recordCount = 0;
            // The inner join leaves out any question whose CallRecordId matches no
            // PhoneRecord.RD_ID. Ordering by Q.ID DESC puts the highest ids on page one.
            string tables = "RecordQuestion Q inner join PhoneRecord R on Q.CallRecordId = R.RD_ID";
            string selectFields = "Q.*";
            string orderBy = "Q.ID";
            string sort = "DESC";
            string where = "";
            // An empty callPhone adds no filter. Otherwise the condition is appended with a
            // leading " and ", which is the form in which the where text goes to the helper.
            if (callPhone != "")
            {
                callPhone = Common.SqlReplace(callPhone); //过滤
                where = where + " and R.CallPhone = '" + callPhone + "'";
            }
            DataTable dt = null;
            string state = MySqlHelper.GetPagingRecordIndex(pageIndex
                                                            , pageSize
                                                            , tables
                                                            , selectFields
                                                            , where
                                                            , orderBy
                                                            , sort
                                                            , out recordCount
                                                            , out dt);
            if (state == "000000")
            {
                // The capacity is preset to the page's row count, and each row is filled in
                // through RECORDQUESTION.Load.
                questionList = new List<RECORDQUESTION>(dt.Rows.Count);
                foreach (DataRow row in dt.Rows)
                {
                    RECORDQUESTION question = new RECORDQUESTION();
                    question.Load(row);
                    questionList.Add(question);
                }
            }
            return state;    
        }
    }
}
