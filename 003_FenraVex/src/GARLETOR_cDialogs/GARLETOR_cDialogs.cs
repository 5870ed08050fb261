namespace GARLETOR_cDialogs
{
}
