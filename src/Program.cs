/*
 * Deletes downloaded lab files older than thirty minutes from the working directory and marks
 * their database records as deleted. Main creates one context and hands it to the cleanup method.
 * That method loads unmarked records dated at or before the cutoff, deletes each file by name and
 * then saves every flag in one SaveChanges call.
 */
using System;
using System.Linq;
using DAL.Models;
using System.IO;

namespace TareaProgramada
{
    public class Program
    {
        static void Main(string[] args)
        {
            var ctx = new INVContext();
            BorrarLaboratoriosViejos(ctx);
        }

        static void BorrarLaboratoriosViejos(INVContext ctx)
        {
            Console.WriteLine("Borrando laboratorios viejos");
            var mismomento = DateTime.Now;

            // With a run at 10:45 the cutoff is 10:15, so a record dated 10:15 or earlier
            // qualifies.
            var FechaMinima = mismomento.AddMinutes(-30);

            var archivos = ctx.LaboratoriosDescargados
                .Where(t => t.Borrado == false && t.Fecha <= FechaMinima)
                .ToList();

            Console.WriteLine("Laboratorios a borrar: " + archivos.Count());
            var path = Directory.GetCurrentDirectory();

            foreach (var archivo in archivos)
            {
                // Nombre is joined to the current directory, so the result depends on where the
                // task is launched.
                var fl = new FileInfo(path + Path.DirectorySeparatorChar + archivo.Nombre);
                try
                {
                    fl.Delete();
                    // Borrado is set only after Delete returns; a file whose delete throws
                    // IOException or UnauthorizedAccessException keeps its record unmarked, so the next run selects it again.
                    archivo.Borrado = true;
                }catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
                {
                    Console.WriteLine(e.Message);
                }
            }
            try
            {
                // The flags set in the loop are stored only here; if saving fails, the files are
                // already deleted but their records stay unmarked.
                ctx.SaveChanges();

                Console.WriteLine("Operación correcta gracias!!");
            }
            catch (Exception e)
            {
                Console.WriteLine(e.GetBaseException().Message);
            }
        }
    }
}
