namespace GARLETOR_cMisc
{
}
