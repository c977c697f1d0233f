/*
 * Runs a virtual horse-event system in which hosts create events with a purse, players enter
 * animals, others bet on entered animals, and finished events are scored and paid out. Events,
 * entries and bets are loaded and saved through IPelnevikEventDataService, and every charge and
 * payout uses currency id 2 through CurrencyService or IUserService. Each animal's score is fixed
 * when it enters, by ScoreAnimalOnEntry, so the finishing order is already known when the event
 * ends. ScoreEvents and ScoreEvent later call PayoutBets and then PayoutPrizes, or refund stakes,
 * and mark the event completed. The only state shared across calls is the static random source
 * used to jitter scores.
 */
using System;
using System.Collections.Generic;
using Common;
using Domain;
using Domain.Pelnevik;

namespace Services.Pelnevik {
  // Virtual horse event
  public class PelnevikEventService : IService {
    public const bool ForceEventUpdates = true;
    /// <summary>
    /// The purse is divided by this to give the entry fee, and it is also the minimum purse, so
    /// every fee is at least 1; a purse of 1000 gives an entry fee of 100.
    /// </summary>
    public const int PurseToEntryFeeDivisor = 10;
    /// <summary>
    /// Creation cost is purse / 5 in integer division, so a purse of 1000 costs 200 and a purse of
    /// 14 costs 2.
    /// </summary>
    public const int PurseToCreationFeeDivisor = 5;
    /// <summary>
    /// Upper bound both for an event purse and for a single bet.
    /// </summary>
    public const long MaxPurse = 100000;
    /// <summary>
    /// Cap applied to an event's min and max levels in CreateEventComm; a 0/0 range is widened to
    /// 0..1000.
    /// </summary>
    public const int MaxEntryLevel = 1000;
    public const double EventCreateCostScale = 3.0;
    /// <summary>
    /// Limit on events one host may have active, counting hosted events that are not completed or
    /// whose finish time is still ahead.
    /// </summary>
    public const int MaxNumEvents = 6;

    /// <summary>
    /// Shared by all scoring calls; it supplies the two 0.9–1.1 jitter factors applied to each
    /// entry score.
    /// </summary>
    private static MyRandom _scoreRand = new MyRandom();

    /// <summary>
    /// LoadEventsToScore decides which events qualify, and each one is reloaded in full by id, so
    /// ScoreEvent's own finish-time and completion checks still apply.
    /// </summary>
    public void ScoreEvents( GameState gs ) {
      if ( gs == null || gs.fact == null || gs.repoFact == null ) return;
      var edService = gs.fact.GetInstance<IPelnevikEventDataService>();
      var elist = edService.LoadEventsToScore( gs );
      if ( elist == null ) return;

      foreach ( var ev in elist ) {
        ScoreEvent( gs, ev.Id );
      }
    }

    /// <summary>
    /// Changes nothing unless the event's finish time has passed and it is not yet completed.
    /// </summary>
    public void ScoreEvent( GameState gs, long eventId ) {
      if ( gs == null || gs.fact == null || gs.repoFact == null ) return;
      var edService = gs.fact.GetInstance<IPelnevikEventDataService>();
      var fullEvent = edService.LoadFullEvent( gs, eventId );

      // Saved events carry Completed = true, so later calls return here instead of paying the same
      // event again.
      if ( fullEvent == null
          || fullEvent.Data == null
          || fullEvent.Data.FinishTime > DateTime.UtcNow
          || fullEvent.Data.Completed )
        return;

      // Null lists are replaced so the entry count check and the refund loop work for events with
      // no entries or no bets.
      if ( fullEvent.Entries == null )
        fullEvent.Entries = new List<EventEntry>();
      if ( fullEvent.Bets == null )
        fullEvent.Bets = new List<EventBet>();
      // Bets and prizes are only paid when there are at least five entries. With fewer, stakes are
      // returned and the event is still marked completed and saved, so later scoring runs skip it.
      if ( fullEvent.Entries.Count >= 5 ) {
        // Bets are paid before prizes; both methods re-sort Entries by Score with
        // ListUtils.OrderOn and treat index 0 as the winner.
        PayoutBets( gs, fullEvent );
        PayoutPrizes( gs, fullEvent );
      }
      else {
        foreach ( var bet in fullEvent.Bets )
          GiveBetPayout( gs, bet, bet.Amount, true );
      }
      fullEvent.Data.Completed = true;
      edService.SaveFullEvent( gs, fullEvent );
    }

    /// <summary>
    /// If the command data is not an Event, an OK result with no Data comes back; otherwise the
    /// whole command is passed on to SearchEvents.
    /// </summary>
    public Result SearchEventsComm( GameState gs, Command comm ) {
      if ( Params.Bad( gs, comm ) ) return Params.Failure( gs, comm );

      var search = comm.Data as Event;
      if ( search == null )
        return new Result { Ok = true, };

      var edService = gs.fact.GetInstance<IPelnevikEventDataService>();
      return new Result { Ok = true, Data = edService.SearchEvents( gs, comm ) };
    }

    public Result LoadFullEventComm( GameState gs, Command comm ) {
      if ( Params.Bad( gs, comm ) ) return Params.Failure( gs, comm );
      var edService = gs.fact.GetInstance<IPelnevikEventDataService>();
      // Data is whatever LoadFullEvent returns for "eventid", possibly null, and the result is
      // still Ok.
      return new Result { Ok = true, Data = edService.LoadFullEvent( gs, comm.GetLong( "eventid" ) ), };
    }

    /// <summary>
    /// Pays the host fee, records placings and experience on each entered animal, and pays prizes
    /// from the purse to owners.
    /// </summary>
    private void PayoutPrizes( GameState gs, EventFull full ) {
      if ( gs == null || gs.fact == null || gs.repoFact == null ) return;
      if ( full == null || full.Data == null )
        return;
      var uService = gs.fact.GetInstance<IUserService>();
      var eve = full.Data;
      if ( full.Entries == null )
        return;
      full.Entries = ListUtils.OrderOn( full.Entries, "Score", true, true );
      // Owner fee
      long total = full.Entries.Count * eve.EntryFee;
      // The host gets 15% of the entry fees, truncated; 8 entries at a fee of 100 make 800, so the
      // host receives 120.
      long ownerAmount = (long)( total * 0.15f );
      if ( ownerAmount > 0 ) {
        // The host is looked up by database id to get the stub id that SendCurrencyToUser needs.
        var ownerStub = uService.LoadStubBy( gs, "DatabaseId", eve.HostId.ToString() );
        if ( ownerStub != null ) {
          uService.SendCurrencyToUser( gs, ownerStub.Id, 2, ownerAmount, "EventHost" );
        }
      }
      var animService = gs.fact.GetInstance<IAnimalDataService>();

      long purse = eve.Purse;
      // Fraction of the purse for each finishing position; positions past the end of this array
      // win no money.
      var payouts = EventEntry.GetPayoutPercents();
      // Animals are loaded straight from the repository by id rather than through animService.
      var aq = gs.repoFact.Find<Animal>() as IQueryRepository<Animal>;
      long standardExp = 50;
      for ( int i = 0; i < full.Entries.Count; i++ ) {
        var animal = aq.Load( full.Entries[ i ].AnimalId.ToString() );
        if ( animal == null ) continue;
        // Experience is 50 minus 3 per position, floored at 5: first gets 50, second 47, and the
        // sixteenth and every later one 5.
        int exp = Math.Max( 5, (int)( standardExp - 3 * i ) );
        string winType = "";
        // Only the top three positions add to the Wins, Places or Shows counters.
        if ( i == 0 ) winType = "Wins";
        else if ( i == 1 ) winType = "Places";
        else if ( i == 2 ) winType = "Shows";
        if ( !String.IsNullOrEmpty( winType ) ) {
          animService.AddAmount( gs, animal.Id, winType, 1 );
        }
        animService.AddAmount( gs, animal.Id, "Exp", exp );
        long amount = 0;
        if ( i < payouts.Length ) {
          amount = (long)( purse * payouts[ i ] );
        }
        // Placings and experience are already recorded, so skipping here withholds only money.
        if ( amount < 1 )
          continue;
        var stub = uService.LoadStubBy( gs, "DatabaseId", full.Entries[ i ].OwnerId.ToString() );
        // Prize money and the Earnings stat need at least 10 entries; with 5 to 9 entries animals
        // still get placings and experience, and the host still gets the fee.
        if ( stub != null && full.Entries.Count >= 10 ) {
          uService.SendCurrencyToUser( gs, stub.Id, 2, amount, "EventPrize" );
        }
        if ( i < payouts.Length && full.Entries.Count >= 10 ) {
          long earnings = (long)( payouts[ i ] * purse );
          if ( earnings > 0 )
            animService.AddAmount( gs, animal.Id, "Earnings", earnings );
        }
      }
    }

    /// <summary>
    /// Pools every stake and shares the pool among bets on the five top-scoring animals, with each
    /// position's stakes scaled by its payout percent.
    /// </summary>
    private void PayoutBets( GameState gs, EventFull full ) {
      if ( gs == null || gs.fact == null || gs.repoFact == null ) return;
      if ( full == null || full.Data == null || full.Bets == null ) return;
      // With no entry list there is no finishing order, so every bet is refunded in full.
      if ( full.Entries == null ) {
        foreach ( var bet in full.Bets ) {
          GiveBetPayout( gs, bet, bet.Amount, true );
        }
        return;
      }
      full.Entries = ListUtils.OrderOn( full.Entries, "Score", true, true );
      // Slot index is the finishing position; with fewer than five entries the spare slots stay 0,
      // and bets with AnimalId > 0 can never match them.
      var winners = new long[ 5 ];
      for ( int i = 0; i < full.Entries.Count && i < 5; i++ )
        winners[ i ] = full.Entries[ i ].AnimalId;
      var wList = new List<EventBet>[ 5 ];
      var wAmount = new long[ 5 ];
      for ( int i = 0; i < wList.Length; i++ )
        wList[ i ] = new List<EventBet>();
      long total = 0;
      long totalWin = 0;
      foreach ( var bet in full.Bets ) {
        // Bets under 1 are left out of both the pool and the winnings.
        if ( bet.Amount < 1 ) continue;
        total += bet.Amount;
        if ( bet.AnimalId > 0 ) {
          for ( int i = 0; i < winners.Length; i++ ) {
            if ( bet.AnimalId == winners[ i ] ) {
              wList[ i ].Add( bet );
              wAmount[ i ] += bet.Amount;
              totalWin += bet.Amount;
            }
          }
        }
      }
      // Scale = whole pool / stakes on top-five animals, so winning stakes are grown to the whole
      // pool: total 1000 and totalWin 400 give 2.5; if nobody or everybody backed a top-five
      // animal it stays 1.
      double scale = 1.0;
      if ( totalWin > 0 && totalWin < total ) {
        scale = 1.0 * total / totalWin;
      }
      float[] percs = EventBet.GetPayoutPercents();
      var pays = new long[ 5 ];
      for ( int i = 0; i < 5; i++ ) {
        // Payout for a position = its percent × stakes on it × scale; if position 0's percent were
        // 0.5, 200 staked with scale 2.5 would give 250.
        pays[ i ] = (long)( percs[ i ] * wAmount[ i ] * scale );
      }
      for ( int i = 0; i < 5; i++ ) {
        if ( wAmount[ i ] < 1 || pays[ i ] < 1 ) continue;
        // The multiplier is at least 1, so each winning bet gets at least its stake back: 250 /
        // 200 gives 1.25, and a 100 bet receives 125. Bets on animals outside the top five get
        // nothing here.
        double mult = Math.Max( 1, ( 1.0 * pays[ i ] / wAmount[ i ] ) );
        foreach ( var bet in wList[ i ] ) {
          GiveBetPayout( gs, bet, (long)( bet.Amount * mult ), false );
        }
      }
    }

    /// <summary>
    /// Returns the share of all bet money placed on one animal, e.g. 300 of 1200 gives 0.25; it is
    /// 0 if the animal isn't entered or the bets total less than 1.
    /// </summary>
    public double GetAnimalBetProportion( GameState gs, EventFull ev, long animalId ) {
      if ( gs == null || ev == null ) return 0;
      if ( ev.Entries == null || ev.Bets == null ) return 0;
      bool found = false;
      for ( int i = 0; i < ev.Entries.Count; i++ ) {
        if ( ev.Entries[ i ].AnimalId == animalId ) {
          found = true;
          break;
        }
      }
      if ( !found ) return 0;

      long allBets = 0;
      long animalBets = 0;
      for ( int i = 0; i < ev.Bets.Count; i++ ) {
        if ( ev.Bets[ i ].AnimalId == animalId )
          animalBets += ev.Bets[ i ].Amount;
        allBets += ev.Bets[ i ].Amount;
      }
      if ( allBets < 1 ) return 0;
      return 1.0 * animalBets / allBets;
    }

    // Host
    public Result CreateEventComm( GameState gs, Command comm ) {
      // Validates the subscriber host, name, purse, funds, active-event limit, level range and
      // types, then fills server-owned fields, saves, and charges the creation cost.
      if ( Params.Bad( gs, comm ) ) return Params.Failure( gs, comm );

      var eve = comm.Data as Event;
      var vgd = gs.data as PelnevikGameData;
      if ( vgd == null )
        return new Result( "Couldn't find core game data", true );
      if ( eve == null )
        return new Result( "No event sent to server", true );
      if ( !gs.user.IsSubscriber( gs ) )
        return new Result( "Free accounts can not create events", true );

      if ( String.IsNullOrEmpty( eve.Name ) )
        return new Result( "You must enter an event name", true );
      if ( eve.Name.Length > 35 )
        return new Result( "Events can only be 35 characters in length.", true );
      // Purse must be 10..100000, which keeps the derived entry fee at least 1.
      if ( eve.Purse < PurseToEntryFeeDivisor || eve.Purse > MaxPurse )
        return new Result( "The purse must be between " + PurseToEntryFeeDivisor + " and " + StrUtils.PrintCommaValue( MaxPurse ) + ".", true );

      // How much does it cost?
      var currencySvc = gs.fact.GetInstance<CurrencyService>();
      long creationCost = eve.Purse / PurseToCreationFeeDivisor;
      // Only the balance is checked here; the charge is made after a successful save.
      if ( !currencySvc.HasEnoughCurrency( gs, 2, creationCost ) ) {
        return new Result( "You need " + creationCost + " " + currencySvc.GetCurrencyName( gs, 2 ) + " to create this event.", true );
      }

      var edService = gs.fact.GetInstance<IPelnevikEventDataService>();
      var evList = edService.LoadUserHostedEvents( gs, gs.user.DatabaseId );
      int recent = 0;
      if ( evList != null ) {
        for ( int i = 0; i < evList.Count; i++ ) {
          if ( evList[ i ].Completed == false || evList[ i ].FinishTime > DateTime.UtcNow ) {
            recent++;
          }
        }
      }
      if ( recent >= MaxNumEvents )
        return new Result( "You can only host " + MaxNumEvents + " events at a time.", true );
      if ( eve.MinLevel < 0 || eve.MaxLevel < 0 )
        return new Result( "The min and max levels must be at least 0", true );
      if ( eve.MinLevel > eve.MaxLevel )
        return new Result( "The min level cannot be more than the max level", true );
      // 0/0 means no level limit and becomes 0..1000; then both bounds are clamped, so min 5 / max
      // 2000 becomes 5..1000 and min 1500 / max 2000 becomes 1000..1000.
      if ( eve.MinLevel == 0 && eve.MaxLevel == 0 )
        eve.MaxLevel = MaxEntryLevel;
      eve.MinLevel = Math.Min( MaxEntryLevel, eve.MinLevel );
      eve.MaxLevel = Math.Min( MaxEntryLevel, eve.MaxLevel );

      var evType = vgd.Get<EventType>( eve.EventTypeId );
      var classType = vgd.Get<ClassType>( eve.ClassTypeId );
      var breedType = vgd.Get<BreedType>( eve.BreedTypeId );
      if ( evType == null )
        return new Result( "Not a valid event type!", true );
      // An event type is required, but class and breed are optional: an id of 0 or less passes
      // with no matching type.
      if ( classType == null && eve.ClassTypeId > 0 )
        return new Result( "Invalid class type selected!", true );
      if ( breedType == null && eve.BreedTypeId > 0 )
        return new Result( "Invalid breed type selected!", true );

      // Id is reset so the save creates a new event, and host, times and fee come from server
      // state rather than the client; the event finishes one day after creation.
      eve.Id = 0;
      eve.HostId = gs.user.DatabaseId;
      eve.HostName = gs.user.Name;
      eve.CreateTime = DateTime.UtcNow;
      eve.FinishTime = DateTime.UtcNow.AddDays( 1 );
      eve.EntryFee = (int)( eve.Purse / PurseToEntryFeeDivisor );
      eve.SpeciesTypeId = 1;
      // The creation cost is deducted only when the save succeeds and only on the server.
      if ( edService.SaveEvent( gs, eve ) ) {
        if ( gs.IsServer )
          currencySvc.AddCurrency( gs, 2, -creationCost, 0, 17, 0, 1, "Create", false, true, true, "" );
        // Msg carries the creation cost as text.
        return new Result { Ok = true, Data = eve, Msg = creationCost.ToString() };
      }
      else
        return new Result( "Failed to save event!", true );
    }

    // User
    public Result EnterEventComm( GameState gs, Command comm ) {
      // The animal's "Entries" counter rises only when EnterEvent returns an EventEntry as Data,
      // which happens only after the entry is saved.
      if ( Params.Bad( gs, comm ) ) return Params.Failure( gs, comm );

      long animalId = comm.GetLong( "animalid" );
      long eventId = comm.GetLong( "eventid" );
      if ( animalId < 1 )
        return new Result( "Missing animal id", true );
      if ( eventId < 1 )
        return new Result( "Missing event id", true );
      if ( gs.repoFact == null )
        return new Result( "null repo", true );
      var animService = gs.fact.GetInstance<IAnimalDataService>();
      var animal = animService.LoadSimple( gs, animalId );
      if ( animal == null ) return new Result( "That animal doesn't exist: " + animalId, true );

      var edService = gs.fact.GetInstance<IPelnevikEventDataService>();
      var ev = edService.LoadFullEvent( gs, eventId );
      if ( ev == null ) return new Result( "That event doesn't exist: " + eventId, true );

      var result = EnterEvent( gs, animal, ev );
      if ( result != null && result.Data is EventEntry ) {
        animService.AddAmount( gs, animalId, "Entries", 1 );
      }
      return result;
    }


    public Result EnterEvent( GameState gs, Animal animal, EventFull ev ) {
      // Checks store their message in msg, so a later failing check replaces an earlier message;
      // rejections come back with Ok = true and the text in Msg, while success returns the entry
      // in Data.
      string msg = "";
      if ( gs == null || gs.user == null || gs.fact == null || animal == null || ev == null || ev.Data == null )
        msg = "Missing internal data";

      var animService = gs.fact.GetInstance<IAnimalService>();
      var vgd = gs.data as PelnevikGameData;
      if ( vgd == null )
        msg = "Missing internal data";

      if ( animal.OwnerId != gs.user.DatabaseId )
        msg = "You don't own this animal.";
      if ( ev.Data.Completed )
        msg = "This event has completed.";
      if ( ev.Entries != null ) {
        for ( int i = 0; i < ev.Entries.Count; i++ ) {
          if ( ev.Entries[ i ].AnimalId == animal.Id )
            msg = "This animal is already entered into this event.";
          if ( ev.Entries[ i ].OwnerId == gs.user.DatabaseId )
            msg = "You've already entered an animal into this event.";
        }
      }

      var oev = ev.Data;
      // A species mismatch returns straight away with its own fixed message instead of the msg
      // text built here.
      if ( oev.SpeciesTypeId > 0 && animal.SpeciesTypeId != oev.SpeciesTypeId ) {
        var sType = vgd.Get<SpeciesType>( oev.SpeciesTypeId );
        if ( sType != null )
          msg = "Only " + StrUtils.MakePlural( sType.Name ) + " can enter this event.";
        return new Result( "This even is for a different species.", true );
      }
      if ( oev.BreedTypeId > 0 && animal.BreedTypeId != oev.BreedTypeId ) {
        var bType = vgd.Get<BreedType>( oev.BreedTypeId );
        if ( bType != null )
          msg = "Only " + StrUtils.MakePlural( bType.Name ) + " can enter this event.";
        msg = "This is the wrong breed for this event.";
      }
      if ( oev.ClassTypeId > 0 ) {
        var cType = vgd.Get<ClassType>( oev.ClassTypeId );
        if ( cType == null )
          msg = "Unknown class type restriction.";
        var bType = vgd.Get<BreedType>( animal.BreedTypeId );
        if ( bType == null || bType.PelnevikClassTypeId != oev.ClassTypeId )
          msg = "Only " + StrUtils.MakePlural( cType.Name ) + " can enter this event.";
      }
      if ( oev.MinLevel > 0 || oev.MaxLevel > 0 ) {
        int alvl = animService.GetLevel( gs, animal );
        if ( alvl < oev.MinLevel )
          msg = "Your animal is level " + alvl + " but must be at least level " + oev.MinLevel + " to enter.";
        if ( alvl > oev.MaxLevel )
          msg = "Only animals of level " + oev.MaxLevel + " or below can enter. Yours is level " + alvl;
      }

      if ( oev.EntryFee < 1 )
        msg = "This event has no entry fee.";
      if ( oev.Purse < 5 || oev.Purse > MaxPurse )
        msg = "The purse for this event is invalid.";
      var currSvc = gs.fact.GetInstance<CurrencyService>();
      // The player's balance of currency 2 is what gets compared with the entry fee.
      long entryFee = currSvc.GetQuantity( gs, 2 );
      if ( entryFee < oev.EntryFee )
        msg = "You don't have enough money to enter this event.";

      // The entry is built before the msg check so its ids are set when it is scored.
      var ee = new EventEntry();
      ee.AnimalId = animal.Id;
      ee.EventId = oev.Id;
      ee.OwnerId = gs.user.DatabaseId;
      if ( !String.IsNullOrEmpty( msg ) )
        return new Result { Ok = true, Msg = msg };
      
      // try score them
      if ( ScoreAnimalOnEntry( gs, animal, ev, ee ) ) {
        currSvc.AddCurrency( gs, 2, -oev.EntryFee, 0, 17, 0, animal.Id, "Entry", false, false, false, "" );
        var edService = gs.fact.GetInstance<IPelnevikEventDataService>();

        if ( ev.Entries == null )
          ev.Entries = new List<EventEntry>();
        ev.Entries.Add( ee );
        // The stored entry count is updated from the in-memory list, and the event is saved before
        // the new entry.
        ev.Data.Entries = ev.Entries.Count;
        edService.SaveEvent( gs, oev );
        edService.SaveEventEntry( gs, ee );
        return new Result() { Ok = true, Data = ee,  };
      }
      else {
        msg = "Scoring error";
        return new Result { Ok = true, Msg = msg };
      }
    }

    /// <summary>
    /// Score = sum of stat terms (Curr × Scale + Bonus) plus suitability terms divided by 5; a
    /// matching breed or class rule then adds its bonus and multiplies; two random factors of
    /// 0.9–1.1 follow. Example: stat 40×2+10 = 90, suit 50×1/5 = 10, total 100; a breed bonus of 20
    /// with scale 1.5 gives 180, then about 146–217 after jitter.
    /// </summary>
    public bool ScoreAnimalOnEntry( GameState gs, Animal animal, EventFull ev, EventEntry ee ) {
      if ( gs == null || animal == null || ev == null || ee == null || ev.Data == null || ev.Data.Completed )
        return false;

      var vgd = gs.data as PelnevikGameData;
      if ( vgd == null )
        return false;

      var oev = ev.Data;
      var evType = vgd.Get<EventType>( oev.EventTypeId );
      if ( evType == null )
        return false;

      var spType = vgd.Get<SpeciesType>( animal.SpeciesTypeId );
      if ( spType == null )
        return false;
      var brType = vgd.Get<BreedType>( animal.BreedTypeId );
      if ( brType == null )
        return false;

      double score = 0;
      // Null bonus lists are replaced on the event type object from game data, so the loops below
      // always have a list.
      if ( evType.BreedBonuses == null )
        evType.BreedBonuses = new List<EventScoreBreedScaling>();
      if ( evType.ClassBonuses == null )
        evType.ClassBonuses = new List<EventScoreClassScaling>();
      if ( evType.StatBonuses == null )
        evType.StatBonuses = new List<EventScoreStatScaling>();
      if ( evType.SuitBonuses == null )
        evType.SuitBonuses = new List<EventScoreSuitScaling>();

      foreach ( var eStat in evType.StatBonuses ) {
        var aStat = animal.GetStat( eStat.AnimalStatTypeId );
        if ( aStat != null ) {
          score += aStat.Curr * eStat.Scale + eStat.Bonus;
        }
      }
      foreach ( var eSuit in evType.SuitBonuses ) {
        var aSuit = animal.GetSuit( eSuit.EventGroupTypeId );
        if ( aSuit != null )
          score += ( aSuit.SuitabilityAmount * eSuit.Scale + eSuit.Bonus ) / 5f;
      }
      foreach ( var eBreed in evType.BreedBonuses ) {
        if ( eBreed.BreedTypeId == animal.BreedTypeId ) {
          // The bonus is added before scaling, so it is multiplied along with the running score.
          score += eBreed.Bonus;
          score *= eBreed.Scale;
        }
      }
      foreach ( var eClass in evType.ClassBonuses ) {
        if ( eClass.ClassTypeId == brType.PelnevikClassTypeId ) {
          score += eClass.Bonus;
          score *= eClass.Scale;
        }
      }
      for ( int i = 0; i < 2; i++ ) {
        score *= MathUtils.FloatRange( 0.9f, 1.1f, _scoreRand );
      }
      // The fractional part is truncated when stored.
      ee.Score = (int)score;
      ee.ScoreTime = DateTime.UtcNow;
      return true;
    }

    // User
    public Result BetOnEventComm( GameState gs, Command comm ) {
      // Reads animal, event and amount from the command, loads the event, and hands the checks to
      // BetOnEvent.
      if ( Params.Bad( gs, comm ) ) return Params.Failure( gs, comm );
      long animalId = comm.GetLong( "animalid" );
      long eventId = comm.GetLong( "eventid" );
      long amount = comm.GetLong( "amount" );

      var edService = gs.fact.GetInstance<IPelnevikEventDataService>();
      var fullEvent = edService.LoadFullEvent( gs, eventId );
      if ( fullEvent == null )
        return new Result( "Event not found", true );
      return BetOnEvent( gs, fullEvent, animalId, amount );
    }


    public Result BetOnEvent( GameState gs, EventFull full, long animalId, long amount ) {
      if ( gs == null || full == null || full.Data == null )
        return new Result( "Invalid data for event bet.", true );
      var vgd = gs.data as PelnevikGameData;
      if ( vgd == null )
        return new Result( "Invalid game data for event bet.", true );

      var oev = full.Data;
      // Each bet must be between 100 and MaxPurse.
      if ( amount < 100 || amount > MaxPurse )
        return new Result( "You must bet between " + StrUtils.PrintCommaValue( 100 ) + " and " + StrUtils.PrintCommaValue( MaxPurse ) + " on an event.", true );
      const int moneyId = 2;
      var currSvc = gs.fact.GetInstance<CurrencyService>();
      long current = currSvc.GetQuantity( gs, moneyId );
      if ( current < amount )
        return new Result( "You don't have enough money!", true );

      // Betting closes 30 seconds before the finish time.
      if ( oev.Completed || oev.FinishTime < DateTime.UtcNow.AddSeconds( 30 ) ) {
        return new Result( "Betting has been closed on this event.", true );
      }
      // Each user may place only one bet per event, whichever animal it backs.
      if ( full.Bets != null ) {
        foreach ( var bet in full.Bets ) {
          if ( bet.BettorId == gs.user.DatabaseId ) {
            return new Result( "You've already bet on this event.", true );
          }
        }
      }
      EventEntry ee = null;
      if ( full.Entries != null ) {
        foreach ( var entry in full.Entries ) {
          if ( entry.AnimalId == animalId ) {
            ee = entry;
            break;
          }
        }
      }
      // Only an animal already entered in the event can be backed.
      if ( ee == null )
        return new Result( "That animal isn't entered in the event.", true );

      var bet2 = new EventBet();
      bet2.Amount = amount;
      bet2.AnimalId = animalId;
      bet2.EventId = oev.Id;
      bet2.BettorId = gs.user.DatabaseId;
      // The bet records the backed animal's owner as well as the bettor.
      bet2.OwnerId = ee.OwnerId;
      // The stake is deducted before the bet is saved.
      currSvc.AddCurrency( gs, moneyId, -amount, 0, 17, 0, -amount, "Bet", false, false, false, "" );
      var edService = gs.fact.GetInstance<IPelnevikEventDataService>();
      edService.SaveEventBet( gs, bet2 );

      return new Result( "OK", true ) { Data = bet2, };
    }

    /// <summary>
    /// Sends the amount in currency 2 to the bettor's stub; amounts under 1, bets already marked
    /// Paid and bettors with no stub get nothing.
    /// </summary>
    private void GiveBetPayout( GameState gs, EventBet bet, long amount, bool isReturning ) {
      if ( gs == null || gs.fact == null || gs.repoFact == null || amount < 1 || bet == null )
        return;
      if ( bet.Paid ) return;
      const int moneyId = 2;
      var userService = gs.fact.GetInstance<IUserService>();
      var stub = userService.LoadStubBy( gs, "DatabaseId", bet.BettorId.ToString() );
      if ( stub == null ) return;
      userService.SendCurrencyToUser( gs, stub.Id, moneyId, amount, "EventBetPayout" );
    }
  }
}
