/*
 * Empty subclass: all behavior comes unchanged from RpgUIHandler.
 */
using Common;
using Domain;
using Domain.Rpg;
using Services.Rpg;

namespace Services.Pelnevik
{
    public class PelnevikUIHandler : RpgUIHandler
    {
    }
}
