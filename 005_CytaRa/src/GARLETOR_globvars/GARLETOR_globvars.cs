namespace GARLETOR_globvars
{
}
