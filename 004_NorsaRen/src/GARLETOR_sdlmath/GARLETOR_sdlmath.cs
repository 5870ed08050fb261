namespace GARLETOR_sdlmath
{
}
