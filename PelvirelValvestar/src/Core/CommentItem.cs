/*
 * Holds one remark for a report: a point number, the remark text and the report section it belongs
 * to. All three can be changed after construction, and nothing is validated, so null text or any
 * integer number is stored as given.
 */
using Pelvirel.Valvestar.Core.DAL.Designations;

namespace Pelvirel.Valvestar.Core
{
    /// <summary>
    /// 备注项对象
    /// </summary>
    public class CommentItem
    {
        /// <summary>
        /// Point number the remark is attached to; zero and negative values are accepted unchanged.
        /// </summary>
        private int _number;
        private string _comment;
        /// <summary>
        /// Section of the report where this remark is placed.
        /// </summary>
        private ReportSectionsEnumeration _section;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="number">点位编号</param>
        /// <param name="comment">备注内容</param>
        /// <param name="section">报告部分</param>
        public CommentItem(int number, string comment,
            ReportSectionsEnumeration section)
        {
            // Arguments go straight into the fields without passing through the property setters,
            // which would only assign them anyway.
            _number = number;
            _comment = comment;
            _section = section;
        }

        /// <summary>
        /// 点位编号
        /// </summary>
        public int Number
        {
            get
            {
                return _number;
            }
            set
            {
                _number = value;
            }
        }

        /// <summary>
        /// 备注内容
        /// </summary>
        public string Comment
        {
            get
            {
                return _comment;
            }
            set
            {
                _comment = value;
            }
        }

        /// <summary>
        /// 报告部分
        /// </summary>
        public ReportSectionsEnumeration Section
        {
            get
            {
                return _section;
            }
            set
            {
                _section = value;
            }
        }
    }
}
