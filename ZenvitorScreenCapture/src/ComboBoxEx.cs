/*
 * Extends ComboBox with a helper that fills the list from an array and selects the entry whose
 * ToString matches a current value, ignoring case, falling back to a default value.
 */
using System;
using System.Windows.Forms;

namespace Zenvitor.ScreenCapture
{
    internal static class ComboBoxEx
    {
        /// <summary>
        /// 根据传入参数加载下拉cbo列表，也遍历下拉列表，选中默认值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="cboCtrl"></param>
        /// <param name="dataArray"></param>
        /// <param name="curValue"></param>
        /// <param name="defaultValue"></param>
        /// <param name="showingArray"></param>
        /// <param name="fix">当不存在时，使用默认值替换</param>
        /// <returns></returns>
        public static T LoadItemsWithFix<T>(this ComboBox cboCtrl, T[] dataArray, T curValue, T defaultValue, string[] showingArray = null, bool fix = true)
        {
            cboCtrl.Items.Clear();
            // On a length mismatch the list is left empty and curValue is returned unchanged.
            if (showingArray != null && dataArray.Length != showingArray.Length)
            {
                return curValue;
            }
            for (var i = 0; i < dataArray.Length; i++)
            {
                if (showingArray != null)
                {
                    cboCtrl.Items.Add(showingArray[i]);
                }
                else
                {
                    cboCtrl.Items.Add(dataArray[i].ToString());
                }
                // Each match overwrites SelectedIndex, so with duplicates the last matching entry
                // is selected. curValue and every item must be non-null because ToString is called
                // on them.
                if (dataArray[i].ToString().ToLower() == curValue.ToString().ToLower())
                {
                    cboCtrl.SelectedIndex = i;
                }
            }
            if (cboCtrl.SelectedIndex != -1)
            {
                return curValue;
            }
            // With fix, defaultValue is returned even if it matches no item, which leaves nothing
            // selected. For example, items {png, jpg}, curValue "gif" and default "jpg" select
            // index 1 and return "jpg".
            if (fix)
            {
                for (var i = 0; i < dataArray.Length; i++)
                {
                    if (dataArray[i].ToString().ToLower() == defaultValue.ToString().ToLower())
                    {
                        cboCtrl.SelectedIndex = i;
                        break;
                    }
                }
                return defaultValue;
            }
            return curValue;
        }
    }
}
