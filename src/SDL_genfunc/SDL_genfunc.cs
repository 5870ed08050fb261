namespace SDL_genfunc
{
}
