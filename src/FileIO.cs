/*
 * Wraps whole-file System.IO.File calls so callers read or write a byte array or a set of lines in
 * one call.
 */
using System.Collections.Generic; using System.Linq; using System.Text; using System.Threading.Tasks; using System.IO; public static class FileIO {public static byte[] ReadBytes(string path){return System.IO.File.ReadAllBytes(path);}
/// <summary>
/// Replaces any existing file at the path rather than appending.
/// </summary>
public static void WriteBytes(string path, byte[] bytes){System.IO.File.WriteAllBytes(path,bytes);}
/// <summary>
/// Each string becomes its own line in the file.
/// </summary>
public static void WriteLines(string path, string[] lines){System.IO.File.WriteAllLines(path, lines);}}
