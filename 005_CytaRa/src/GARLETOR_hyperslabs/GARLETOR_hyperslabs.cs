namespace GARLETOR_hyperslabs
{
}
