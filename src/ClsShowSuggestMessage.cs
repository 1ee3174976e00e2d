/*
 * Builds and shows result prompts for add, modify, delete and enable/disable operations by joining
 * a model label and an item name with a space and appending a fixed Chinese status suffix. Success
 * pairs with an Information icon and failure with an Error icon, and every prompt is passed to
 * ObvarelMessageBox.Show under the same caption. The delete confirmation is the only method that
 * returns a value. The methods are static and share no state, so they can be called in any order.
 */
using ObvarelCommonSupport;
using System.Windows.Forms;


namespace LorviRo
{
    /// <summary>
    /// 封装操作结果提示消息的显示
    /// </summary>
    class ClsShowSuggestMessage
    {
      
      #region 消息处理
        /// <summary>
        /// 添加处理消息
        /// </summary>
        public static  void ShowAddMessage(string strModel, string strName, bool isSuccess)
        {
            // Example: strModel "用户" and strName "张三" give "用户 张三" before the suffix is added; a
            // null argument concatenates as an empty string in C#.
            string strMessage = strModel+" "+strName;
            // icon is assigned on both branches, which C# definite assignment requires before the
            // Show call.
            MessageBoxIcon icon;
            if (isSuccess)
            {
                strMessage +=" 添加成功！";
                icon = MessageBoxIcon.Information;
            }
            else
            {
                strMessage +=" 添加失败！";
                icon = MessageBoxIcon.Error;
            }
            ObvarelMessageBox.Show(strMessage, "提示信息",MessageBoxButtons.OK, icon);

        }

        /// <summary>
        /// 修改处理消息
        /// </summary>
        public static void ShowModifyMessage(string strModel, string strName, bool isSuccess)
        {
            string strMessage = strModel + " " + strName;
            MessageBoxIcon icon;
            if (isSuccess)
            {
                strMessage += " 修改成功！";
                icon = MessageBoxIcon.Information;
            }
            else
            {
                strMessage += " 修改失败！";
                icon = MessageBoxIcon.Error;
            }
            ObvarelMessageBox.Show(strMessage, "提示信息", MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// 删除处理之前的确认消息
        /// </summary>
        public static bool ShowIsDeleteMessage(string strModel, string strName)
        {
            // Unlike the other prompts, the question wraps the label and name in its text rather
            // than appending a suffix.
            string strMessage = "确定要删除" + strModel + " " + strName + " 吗？";
            // Any result other than DialogResult.OK yields false, so callers should delete only
            // when this returns true.
            if (ObvarelMessageBox.Show(strMessage, "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// 删除处理消息
        /// </summary>
        public static void ShowDeleteMessage(string strModel, string strName, bool isSuccess)
        {
            string strMessage = strModel + " " + strName;
            MessageBoxIcon icon;
            if (isSuccess)
            {
                strMessage += " 删除成功！";
                icon = MessageBoxIcon.Information;
            }
            else
            {
                strMessage += " 删除失败！";
                icon = MessageBoxIcon.Error;
            }
            ObvarelMessageBox.Show(strMessage, "提示信息", MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// 启用和禁用设置状态处理消息
        /// </summary>
        public static void ShowStartOrStopMessage(string strModel, string strName, bool isSuccess, bool isStart)
        {
            string strMessage = strModel + " " + strName;
            MessageBoxIcon icon;
            if (isSuccess)
            {
                // isStart picks the enable or disable wording while isSuccess alone decides the
                // icon, giving four message variants.
                if (isStart)
                {
                    strMessage += " 启用成功！";
                }
                else
                {
                    strMessage += " 禁用成功！";
                }
                icon = MessageBoxIcon.Information;
            }
            else
            {
                if (isStart)
                {
                    strMessage += " 启用失败！";
                }
                else
                {
                    strMessage += " 禁用失败！";
                }
                icon = MessageBoxIcon.Error;
            }
            ObvarelMessageBox.Show(strMessage, "提示信息", MessageBoxButtons.OK, icon);
        }

        #endregion
    }
}
