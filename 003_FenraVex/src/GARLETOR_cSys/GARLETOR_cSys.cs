namespace GARLETOR_cSys
{
}
