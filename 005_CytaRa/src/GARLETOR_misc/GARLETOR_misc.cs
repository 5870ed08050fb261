namespace GARLETOR_misc
{
}
