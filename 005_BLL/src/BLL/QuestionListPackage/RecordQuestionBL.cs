/*
 * Checks a question record before passing it to RecordQuestionDA, and lists questions by caller
 * number. Checks return a message in place of a save, as PhoneRecordBL does.
 */
using System;
using System.Collections.Generic;
using Model;
using SQLServerDAL.CustomerServiceDA;

namespace BLL
{
    public class RecordQuestionBL
    {
        /// <summary>
        /// One data-access instance per BL object.
        /// </summary>
        RecordQuestionDA _mDAInter = new RecordQuestionDA();

        /// <summary>
        /// 问题单添加
        /// </summary>
        /// <param name="question">问题单实体类</param>
        public string Add(Model.RECORDQUESTION question)
        {
            // Whitespace-only questions count as empty.
            if (question.Question.Trim() == "")
            {
                return "问题不能为空";
            }
            // 0 is the value PhoneRecordBL.Add puts into recordId before saving, so a question has
            // to carry the id of a saved call record.
            if (question.CallRecordId == 0)
            {
                return "请先添加来电记录";
            }
            return _mDAInter.Add(question);
        }

        /// <summary>
        /// 获取问题单表记录返回分页
        /// </summary>
        /// <param name="pageIndex">当前页</param>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="callPhone">来电号码</param>
        /// <param name="questionList">问题单列表</param>
        /// <param name="recordCount">返回总记录数</param>
        public string GetQuestionList(int pageIndex, int pageSize, string callPhone, out List<Model.RECORDQUESTION> questionList, out int recordCount)
        {
            questionList = null;
            recordCount = 0;
            // Blank numbers return "100002" with no query, as in PhoneRecordBL.
            if (callPhone == null || callPhone.Trim() == "")
            {
                return "100002";  
            }
            // Unlike PhoneRecordBL, the number is trimmed before the data layer gets it.
            callPhone = callPhone.Trim();
            return _mDAInter.GetQuestionList(pageIndex, pageSize, callPhone, out questionList, out recordCount);
        }
    }
}
