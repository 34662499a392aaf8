/*
 * Maps ten names to the consecutive integers 0 through 9, label first, resolution last.
 */
namespace sellezo
{
     enum labeldefcols
     {
                     label =0,
            datatype =1 ,
            eqptid =2,
            defaulteqptid =3,
            parametername =4,
            units=5,
            minrange=6,
            maxrange=7,
            sigbits=8,
            resolution=9,
    }
}
