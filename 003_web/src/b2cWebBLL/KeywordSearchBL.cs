/*
 * Keyword business layer: new keywords go to KeywordSearchDA, while the recent list is read from
 * the "CookieKeywordSearch" cookie as comma-separated text.
 */
using System;
using System.Collections.Generic;
using b2cModel;
using b2cWebDAL;
using b2cCommon;
using SiteCommon;

namespace b2cWebBLL
{
    /// <summary>
    /// 热门搜索
    /// </summary>
    public class KeywordSearchBL
    {
        private KeywordSearchDA _mKeywordDA = new KeywordSearchDA();

        public string AddKeyword(string keyword)
        {
            return _mKeywordDA.AddKeyword(keyword);
        }

        public List<string> GetKeywordList()
        {
            List<string> list = null;

            CookieManage cookieManage = new CookieManage("CookieKeywordSearch");
            string keywords = cookieManage.GetValue();
            // An empty cookie value returns null rather than an empty list.
            if (keywords != "")
            {
                string[] keywordArr = keywords.Split(',');
                list = new List<string>(keywordArr.Length);
                foreach (string keyword in keywordArr)
                {
                    // Entries are trimmed and blank ones dropped, so "a, ,b" yields a and b.
                    if (keyword.Trim() != "")
                    {
                        list.Add(keyword.Trim());
                    }
                }
            }
            return list;
        }
    }
}
