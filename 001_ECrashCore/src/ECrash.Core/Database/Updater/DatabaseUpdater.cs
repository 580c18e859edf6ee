namespace ECrash.Core.Database.Updater;
