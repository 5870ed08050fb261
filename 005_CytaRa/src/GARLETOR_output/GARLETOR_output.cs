namespace GARLETOR_output
{
}
