// A small working replacement of Easy Save 2 (ES2): only SaveImage, which the actions call.
using System.IO;
using UnityEngine;

public static class ES2
{
    /// <summary>Writes the texture as PNG to path; a relative path is taken under Application.persistentDataPath.</summary>
    public static void SaveImage(Texture2D texture, string path)
    {
        byte[] png = texture.EncodeToPNG();
        File.WriteAllBytes(Path.Combine(Application.persistentDataPath, path), png);
    }
}
