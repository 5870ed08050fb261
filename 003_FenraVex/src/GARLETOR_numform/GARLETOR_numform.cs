namespace GARLETOR_numform
{
}
