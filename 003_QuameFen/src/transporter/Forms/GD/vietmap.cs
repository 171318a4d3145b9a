// vietmap: the map client that van_tai keeps in a field (b_vietmap). No file of the program holds the
// class, and no line calls a member of it, so it has none yet.
namespace transporter.Forms.GD
{
    public class vietmap
    {
    }
}
