// Stand-in for the back-end's IStaticData and IStockGroup: the system plates of plates.csv as the
// client keeps them in Data\PlateGroup.db (the plate tree) and Data\PlateGroupItem.db (the plates
// of each security), GZip as the other binary answers.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRITEZA.RENRILIN.Remoting;

namespace StandInServer.BackEnd
{
    public class StaticData : Served, IStaticData, IStockGroup
    {
        public StaticData(Db db) : base(db) { }

        private List<string> Column(string name)
        {
            return db.Rows("plates").Select(r => (string)r[name]).Distinct().ToList();
        }

        /// <summary>
        /// The id of a plate: the kinds of plates.csv come first (ids from 1), then its plates, in
        /// the order of the table.
        /// </summary>
        private int PlateId(string plate)
        {
            return Column("kind").Count + Column("plate").IndexOf(plate) + 1;
        }

        /// <summary>
        /// The plate tree (the plates are the same on every date): count, items of id, parent id
        /// (0 for a kind, the first level), name (16 characters).
        /// </summary>
        public byte[] GetPlateGroup(DateTime date)
        {
            List<string> kinds = Column("kind"), plates = Column("plate");
            return Level2DeepToDig.Zip(w =>
            {
                w.Write(kinds.Count + plates.Count);
                for (int i = 0; i < kinds.Count; i++)
                {
                    w.Write(i + 1);
                    w.Write(0);
                    Level2DeepToDig.WriteText(w, kinds[i] + "板块", 16);
                }
                foreach (string plate in plates)
                {
                    w.Write(PlateId(plate));
                    w.Write(kinds.IndexOf((string)db.Rows("plates").First(r => (string)r["plate"] == plate)["kind"]) + 1);
                    Level2DeepToDig.WriteText(w, plate, 16);
                }
            });
        }

        /// <summary>
        /// The plates of each security of plates.csv: count, items of exchange, code (6
        /// characters), plate count, plate ids.
        /// </summary>
        public byte[] GetPlateGroupItems(DateTime date)
        {
            var securities = db.Rows("plates").GroupBy(r => new { Exchange = (byte)(int)r["exchange"], Code = (string)r["code"] }).ToList();
            return Level2DeepToDig.Zip(w =>
            {
                w.Write(securities.Count);
                foreach (var s in securities)
                {
                    w.Write(s.Key.Exchange);
                    Level2DeepToDig.WriteText(w, s.Key.Code, 6);
                    w.Write(s.Count());
                    foreach (DataRow r in s)
                    {
                        w.Write(PlateId((string)r["plate"]));
                    }
                }
            });
        }

        public byte[] GetFloatShare(DateTime date) { throw NotServed(); }
        public byte[] GetPublicFlowShare(DateTime date) { throw NotServed(); }
    }
}
