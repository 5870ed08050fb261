namespace GARLETOR_cinout
{
}
