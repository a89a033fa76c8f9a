/*
 * Checks that CodeField.codeInputChanged regroups the typed characters into threes joined by
 * dashes, so ABC-DEFG becomes ABC-DEF-G. The caret must end up at the end of the text, and an
 * empty entry stays empty.
 */
using EduUtils.Interface.Android;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CodeFieldTests
{
    [Theory]
    [InlineData("ABC-DEFG", "ABC-DEF-G")]
    [InlineData("ABCDEF", "ABC-DEF")]
    [InlineData("", "")]
    public void RegroupsInThreesWithCaretAtEnd(string typed, string expected)
    {
        GameObject gameObject = new GameObject("CodeField");
        CodeField codeField = gameObject.AddComponent<CodeField>();
        codeField.field = gameObject.AddComponent<InputField>();
        codeField.field.text = typed;

        codeField.codeInputChanged(typed);

        Assert.Equal(expected, codeField.field.text);
        Assert.Equal(expected.Length, codeField.field.caretPosition);
    }
}
