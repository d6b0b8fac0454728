/*
 * Builds a 14-bit number from iN1 by taking its low 14 bits, inverting most of them and
 * reassembling them as hex bytes. An iN2 of 3 or 4 leaves some positions uninverted.
 */
using System;

namespace appTIIE
{
    public class ClassPassword
    {
        public int GetPass(int iN1,int iN2)
        {
            decimal[,] binario = new decimal[16, 4];
            string StrBin;
            string sP1;
            string sP2;
            decimal iAux1;

            //Primeira etapa transformar numero multiplicação em binário
            iAux1 = (decimal)iN1;
            
            for (int iC = 0; iC < 16; iC++)
            {
                // Column 2 holds bit iC, column 3 its complement, and column 1 the quotient fed to
                // the next row.
                binario[iC, 0] = iAux1 / 2;
                binario[iC, 1] = (int)iAux1 / 2;
                binario[iC, 2] = iAux1 - (binario[iC, 1] * 2);
                binario[iC, 3] = binario[iC, 2] == 1 ? 0 : 1;
                iAux1 = binario[iC, 1];
                
                //Segundo passo inverter digitos quando tipo igual a 4
                if (iN2 == 4)
                {
                    // With iN2 at 4, bits 4–7 and 11–13 keep their original value. With 3, bits
                    // 4–7 and 10–13 do.
                    if (iC >= 4 && iC <= 7 || iC >= 11)
                    {
                        binario[iC, 3] = binario[iC, 2];
                    }
                }
                if (iN2 == 3)
                {
                    if (iC >= 4 && iC <= 7 || iC >= 10)
                    {
                        binario[iC, 3] = binario[iC, 2];
                    }
                }
            }
            //Terceira Etapa Transformar Numero em Hexa
            StrBin = "";
            for (int iC = 7; iC > -1; iC--)
            {
                StrBin = StrBin + binario[iC, 3];
            }
            sP1 = Convert.ToInt32(StrBin, 2).ToString("X").PadLeft(2, '0');
            StrBin = "";
            // Bits 14 and 15 are dropped.
            for (int iC = 13; iC > 7; iC--)
            {
                StrBin = StrBin + binario[iC, 3];
            }
            sP2 = Convert.ToInt32(StrBin, 2).ToString("X").PadLeft(2, '0');

            // For example, iN1 5 with iN2 0 gives the bytes FA and 3F, so the result is 0x3FFA =
            // 16378.
            return Convert.ToInt32(sP2+sP1,16);
        }
    }
}
