using System.Text;

public class ConvertUtil
{
    // 全角の英数字・記号を半角にする（魔物コードを読めるように）
    public static string ConvFull2Half(string str)
    {
        StringBuilder sb = new StringBuilder(str.Length);
        foreach (char c in str)
        {
            // Fullwidth ！ through ～ sit at a fixed offset from ASCII ! through ~, so 'Ａ' becomes
            // 'A'. The ideographic space is handled separately.
            if (c >= '！' && c <= '～')
            {
                sb.Append((char)(c - '！' + '!'));
            }
            else if (c == '　')
            {
                sb.Append(' ');
            }
            else
            {
                sb.Append(c);
            }
        }
        return sb.ToString();
    }
}
