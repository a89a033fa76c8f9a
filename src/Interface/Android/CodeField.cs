/*
 * Regroups the field's text into dash-separated blocks of three characters each time the input
 * changes, then puts the caret at the end.
 */
using System.Collections.Generic;
using UnityEngine.UI;

namespace EduUtils.Interface.Android
{
    public class CodeField : UnityEngine.MonoBehaviour
    {
        public InputField field;
        public void codeInputChanged(string currentText) {
  
            // Works from field.text and strips existing dashes first, so regrouping is stable:
            // "AB-CDEF" becomes "ABCDEF" and then "ABC-DEF".
            string r = field.text;
            r = r.Replace("-", "");
            List<string> parts = new List<string>();
            while(r.Length > 0) {
                string s;
                if(r.Length >= 3) {
                    s = r.Substring(0, 3);
                    r = r.Substring(3);
                } else {
                    s = r.Substring(0);
                    r = "";
                }
                parts.Add(s);
            }
            field.text = string.Join("-", parts.ToArray());
            field.MoveTextEnd(false);
        }
    }
}
