namespace QuameFen.Forms.GD
{
    partial class giao_dich_300_moi
    {
    }
}
