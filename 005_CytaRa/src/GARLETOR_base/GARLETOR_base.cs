namespace GARLETOR_base
{
}
