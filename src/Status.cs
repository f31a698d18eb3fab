/*
 * Five named states; declaration order gives them values zero to four.
 */
namespace Atendimento
{
    enum Status
    {
        ApresenteCartao,
        IntroduzirPin,
        Negado,
        Negado_PIN,
        InfoSenha
    }
}
