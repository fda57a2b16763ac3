/*
 * Row type of INVContext's LaboratoriosDescargados set, stored in the SQLite file INV.db.
 */
using System;

namespace DAL.Models
{
    public partial class LaboratoriosDescargado
    {
        /// <summary>
        /// By EF Core's naming convention, Id becomes the primary key.
        /// </summary>
        public int Id { get; set; }
        public string Nombre { get; set; }
        public DateTime Fecha { get; set; }
        public bool Borrado { get; set; }
    }
}
