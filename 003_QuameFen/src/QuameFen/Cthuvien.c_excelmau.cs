namespace Cthuvien
{
    /// <summary>
    /// Some report forms call the template-to-Excel helpers as Cthuvien.c_excelmau; they live in
    /// the program's c_excelmau (src/c_excelmau.cs), which this name reaches.
    /// </summary>
    public class c_excelmau : global::c_excelmau
    {
    }
}
