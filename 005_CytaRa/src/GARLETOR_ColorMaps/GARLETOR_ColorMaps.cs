namespace GARLETOR_ColorMaps
{
}
