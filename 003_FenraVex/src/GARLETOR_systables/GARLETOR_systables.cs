namespace GARLETOR_systables
{
}
