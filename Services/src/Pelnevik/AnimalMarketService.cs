/*
 * Handles the player commands that list an animal on the marketplace, buy it, pay a stud fee on
 * it, or release it. Each *Comm method checks the command with Params and loads the animal through
 * IAnimalDataService. It then checks ownership, price and flags, and changes and saves the animal.
 * Purchases also move currency type 2 through CurrencyService and IUserService and notify the
 * seller. The 0 to 1,000,000 price range allowed when listing is checked again when buying, and
 * the plain bool methods only check that gs and its user are present.
 */
using System;
using System.Collections.Generic;

using Domain;
using Domain.Pelnevik;
using Domain.Rpg;
using Common;

namespace Services.Pelnevik {
public class AnimalMarketService : IService {

    /// <summary>
    /// Lists or delists the caller's animal. The guards run in this order: required id, price
    /// range, animal exists, no stud listing for females, no plain sale of a flag-32 animal by a
    /// non-subscriber, then ownership.
    /// </summary>
    public Result MarketAnimalComm(GameState gs, Command comm) {

        if(Params.Bad(gs,comm)) return Params.Failure(gs,comm);
        if(gs == null || gs.repoFact == null) {
            return new Result("Missing Data", true);
        }

        long animalId = comm.GetLong("animalid");
        long price = comm.GetLong("price");
        int isStud = comm.GetInt("isstud");
        int isSale = comm.GetInt("issale");

        if(animalId < 1) return new Result("Missing AnimalID", true);
        // Price 0 passes this check but is treated below as taking the animal off the market; for
        // example, isSale 1 with price 0 delists it.
        if(price < 0 || price > 1000000L) return new Result("Invalid Price",true);

        IAnimalDataService ads = gs.fact.GetInstance<IAnimalDataService>();
        Animal animal = ads.LoadSimple(gs, animalId);

        if(animal == null) return new Result("Missing Data",true);
        if(animal.HasFlag(AnimalFlags.IsFemale) && isStud == 1)
            return new Result("Can not stud mares",true);
        if(animal.HasFlag(32) && !gs.user.IsSubscriber(gs) && isSale==1 && isStud==0) {
            return new Result("Can not sell your wild caught horses on a free account.",true);
        }
        if(animal.OwnerId != gs.user.DatabaseId)
            return new Result("Wrong Owner ID", true);

        // The stud flag follows isStud, so relisting a stud animal for sale with isStud 0 makes it
        // a plain sale listing.
        if(isSale == 1 && price > 0) {
            animal.Price = price;
            if(isStud == 1) {
                animal.AddFlags(Animal.FORSTUD);
            }
            else {
                animal.RemoveFlags(Animal.FORSTUD);
            }
        }
        else {
            // Forcing isSale to 0 makes the reply read "off Marketplace" even when the caller
            // asked to sell at price 0. Clearing price and stud flag makes BuyAnimalComm and
            // BuyStudComm reject the animal.
            isSale=0;
            animal.Price = 0;
            animal.RemoveFlags(Animal.FORSTUD);
        }

        // MarketAnimal only checks that gs and gs.user exist, so the outcome is in practice
        // decided by the save that follows.
        bool success = MarketAnimal(gs, animalId, price, isStud, isSale);
        if(success) {
            if(ads.Save(gs, animal)) {
                if(isSale == 1) {
                    return new Result("Animal on Marketplace.",true);
                }
                else {
                    return new Result("Animal off Marketplace.", true);
                }
            }
            else {
                return new Result("Error Saving.", true);
            }
        }
        else {
            return new Result("Animal failed to market",true);
        }
    }

    public bool MarketAnimal(GameState gs, long animalId, long price , int isStud, int isSale) {
        if(gs == null || gs.user == null) {
            return false;
        }

        return true;
    }


    /// <summary>
    /// Transfers a for-sale animal to the caller. The client sends the owner it expects, and a
    /// mismatch means ownership changed after the listing was seen. Stud listings are refused here
    /// and go through BuyStudComm.
    /// </summary>
    public Result BuyAnimalComm(GameState gs, Command comm) {

        if(Params.Bad(gs,comm)) return Params.Failure(gs,comm);
        if(gs == null || gs.repoFact == null) {
            return new Result("Missing Data", true);
        }

        long animalId = comm.GetLong("animalid");
        long ownerId = comm.GetLong("ownerid");

        if(animalId < 1) return new Result("Missing AnimalID", true);
        if(ownerId < 1) return new Result("Missing OwnerID", true);

        IAnimalDataService ads = gs.fact.GetInstance<IAnimalDataService>();

        Animal animal = ads.LoadSimple(gs, animalId);

        if(animal == null) return new Result("Missing Data", true);
        if(animal.OwnerId != ownerId) return new Result("Animal must have been sold already.", true);
        if(animal.Price <= 0 || animal.Price > 1000000) return new Result("Invalid Price", true);
        if(animal.HasFlag(Animal.FORSTUD)) return new Result("Animal is for Stud, not Sale", true);

        PelnevikGameData vgd = gs.data as PelnevikGameData;

        int maxFreeAnimals = vgd.MaxFreeAnimals;
        // Count > max lets a non-subscriber buy while holding exactly the maximum: with a maximum
        // of 5, holding 5 passes and holding 6 is refused.
        if(gs.fullAnimals.Count > maxFreeAnimals && !gs.user.IsSubscriber(gs)) {
            return new Result("You have reached your maximum allowed animals of " +
                 maxFreeAnimals, true);
        }

        // make sure the buyer can actually afford it
        CurrencyService cs = gs.fact.GetInstance<CurrencyService>();
        // Currency type 2 is used for every check, payment and log in this file.
        if(!cs.HasEnoughCurrency(gs, 2, animal.Price)) {
            return new Result("You can not afford this.", true);
        }


        IUserService us = gs.fact.GetInstance<IUserService>();
        IUserStub toUserStub = us.LoadStubBy(gs, "DatabaseId", ownerId.ToString());

        // The price is copied before it is zeroed, because the seller's payment, the buyer's
        // deduction, the save restriction and the notification all need it.
        long appraisedValue = animal.Price;

        long oldOwner = animal.OwnerId;
        animal.OwnerId = gs.user.DatabaseId;
        animal.Price = 0;

        // The save carries extra conditions, OwnerId = old owner and Price = listed price, which
        // tie it to the row still matching what was loaded. Currency moves only when this save
        // reports success.
        List<QueryParams> qpl = new List<QueryParams>();
        qpl.Add(new QueryParams("OwnerId",oldOwner, "="));
        qpl.Add(new QueryParams("Price", appraisedValue, "="));
        bool success = ads.SaveWithExtraRestrictions(gs, animal, qpl);

        if(success) {
            // The seller is paid through IUserService, then the buyer's negative amount is
            // recorded through AddCurrency. Both happen only after the ownership change has been
            // saved.
            us.SendCurrencyToUser(gs, toUserStub.Id, 2,
               appraisedValue, "Animal Sale id#" + animal.Id);
            // logging money taken away
            cs.AddCurrency(gs, 2 , -appraisedValue , 0 ,
                1 , 2 , animal.Id , "buyanimal" , false, false, true, "");

            string name = "animalsold";
            NotificationType nt = gs.data.GetNotificationType(name);
            // The seller gets an animalsold notification naming the buyer and carrying the price
            // as text.
            us.SendNotificationToUser(gs, nt.Id,
                    animal.Id, gs.user.DatabaseId, toUserStub.Id, Convert.ToString(appraisedValue));

            // The full animal is reloaded after the save so the reply carries its new owner.
            AnimalFull fullAnimal = ads.LoadFull(gs, animalId);
            return new Result() {
                Ok = true,
                Name = "BuyAnimal",
                Data = fullAnimal
            };
        }
        else {
            return new Result("Animal purchase failed",true);
        }
    }

    public bool BuyAnimal(GameState gs, long animalId, long OwnerId) {
        if(gs == null || gs.user == null) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Pays a stud fee without changing ownership. The animal stays with its owner and keeps its
    /// listing, so the same stud can be paid for again. It requires the FORSTUD flag and a price in
    /// range, and currency moves without the animal being saved. The reply carries the animal as it
    /// was loaded.
    /// </summary>
    public Result BuyStudComm(GameState gs, Command comm) {
        if(Params.Bad(gs,comm)) return Params.Failure(gs,comm);
        if(gs == null || gs.repoFact == null) {
            return new Result("Missing Data", true);
        }

        long animalId = comm.GetLong("animalid");

        if(animalId < 1) return new Result("Missing AnimalID", true);

        IAnimalDataService ads = gs.fact.GetInstance<IAnimalDataService>();

        Animal animal = ads.LoadSimple(gs, animalId);

        if(animal == null) return new Result("Missing Data", true);
        if(animal.Price <= 0 || animal.Price > 1000000) return new Result("Invalid Price", true);
        if(!animal.HasFlag(Animal.FORSTUD)) return new Result("Animal no longer for stud", true);

        // make sure the buyer can actually afford it
        CurrencyService cs = gs.fact.GetInstance<CurrencyService>();
        if(!cs.HasEnoughCurrency(gs, 2, animal.Price)) {
            return new Result("You can not afford this.", true);
        }

        IUserService us = gs.fact.GetInstance<IUserService>();
        IUserStub toUserStub = us.LoadStubBy(gs, "DatabaseId", animal.OwnerId.ToString());

        long studFee = animal.Price;
        us.SendCurrencyToUser(gs, toUserStub.Id, 2,
           studFee, "Animal Stud id#" + animal.Id);
        // logging money taken away
        cs.AddCurrency(gs, 2 , -studFee , 0 ,
            1 , 2 , animal.Id , "buystud" , false, false, true, "");

        string name = "studsold";
        NotificationType nt = gs.data.GetNotificationType(name);
        us.SendNotificationToUser(gs, nt.Id,
                animal.Id, gs.user.DatabaseId, toUserStub.Id, "");

        AnimalFull fullAnimal = ads.LoadFull(gs, animalId);
        return new Result() {
            Ok = true,
            Name = "BuyStud",
            Data = animal
        };

    }

    public bool BuyStud(GameState gs, Animal animal) {
        if(gs == null || gs.user == null) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Gives up an owned animal. Its price and stud flag are cleared so it cannot stay listed, and
    /// its OwnerId is set to 3 before saving.
    /// </summary>
    public Result ReleaseAnimalComm(GameState gs, Command comm) {
        if(Params.Bad(gs,comm)) return Params.Failure(gs,comm);
        if(gs == null || gs.repoFact == null) {
            return new Result("Missing Data", true);
        }

        long animalId = comm.GetLong("animalid");

        if(animalId < 1) return new Result("Missing AnimalID", true);

        IAnimalDataService ads = gs.fact.GetInstance<IAnimalDataService>();

        Animal animal = ads.LoadSimple(gs, animalId);

        if(animal == null) return new Result("Missing Data", true);
        if(animal.OwnerId != gs.user.DatabaseId) return new Result("Invalid Owner", true);

        animal.Price = 0;
        if(animal.HasFlag(Animal.FORSTUD)) {
            animal.RemoveFlags(Animal.FORSTUD);
        }

        // send them to the wild
        animal.OwnerId = 3;

        if(ads.Save(gs, animal)) {
            return new Result() {
                Ok = true,
                Name = "ReleaseAnimal",
                Data = animal
            };
        }
        else {
            return new Result("Error Saving", true);
        }
    }

    public bool ReleaseAnimal(GameState gs, Animal animal) {
        if(gs == null || gs.user == null) {
            return false;
        }

        return true;
    }

}
}
