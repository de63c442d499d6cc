namespace GeometryConverter1050.frm
{
}
