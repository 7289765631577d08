/*
 * Token kinds for reading Xcode PBX project text; EOF is 0, which is also the default value.
 */
namespace Com.Quabeto.Core.UnityEditor.iOS.Xcode.PBX
{
    internal enum TokenType
    {
        EOF = 0,
        Invalid,
        String,
        QuotedString,
        Comment,
        Semicolon,
        Comma,
        Eq,
        LParen,
        RParen,
        LBrace,
        RBrace
    }
}
