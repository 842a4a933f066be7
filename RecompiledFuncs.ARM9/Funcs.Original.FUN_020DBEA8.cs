/*
 * Runs one ARM9 routine against the register context and emulated memory. It takes a command
 * number in R0, from 0 to 11, and an argument in R1, then dispatches through a halfword offset
 * table to one of eleven handlers. Every handler works on the object whose address is the word at
 * 0x0227E95C + 4, which the comments below call p. The handlers call other Funcs routines, and
 * some also call a function pointer stored at p + 4. Each step charges guest cycles to the
 * scheduler, and each call site can end the method early while the runtime unwinds and re-enter it
 * later at the same point.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes a command in R0, an argument in R1 and the return address in R14. R4 to R7 and
            /// R14 are saved on entry and restored at L_020DC20E. The result leaves in R0, copied
            /// from R5. R5 is 0 on every path except the handler at 0x020DBF36, which returns the
            /// word its callback leaves in a stack slot.
            /// </summary>
            public static void FUN_020DBEA8(LibRecomp.RecompContext ctx)
            {
                /* Recompiled from FUN_020DBEA8 @ 0x020DBEA8 */
                LibRecomp.ARM9.Recomp.NoteEntry(0x020DBEA8);
                // Return address with bit 0 cleared. At exit the popped PC is compared against it
                // to decide between a plain return and a jump to some other address.
                uint __ra = ctx.R14 & ~1u;
                // With a pending resume, each TakePendingResume is asked about one address in
                // turn, and the first that accepts sends control straight to that label, skipping
                // the register saves and frame setup below. The addresses include every return
                // point later passed to TryResumeAt, plus other block starts.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DBEB8)) goto L_020DBEB8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DBEDC)) goto L_020DBEDC;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DBEEA)) goto L_020DBEEA;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DBEFA)) goto L_020DBEFA;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DBF26)) goto L_020DBF26;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DBF2A)) goto L_020DBF2A;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DBF36)) goto L_020DBF36;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DBF42)) goto L_020DBF42;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DBF4E)) goto L_020DBF4E;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DBF54)) goto L_020DBF54;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DBF56)) goto L_020DBF56;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DBF64)) goto L_020DBF64;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DBF70)) goto L_020DBF70;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DBF82)) goto L_020DBF82;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DBF84)) goto L_020DBF84;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DBF88)) goto L_020DBF88;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DBF8A)) goto L_020DBF8A;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DBF94)) goto L_020DBF94;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DBFA6)) goto L_020DBFA6;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DBFAA)) goto L_020DBFAA;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DBFAE)) goto L_020DBFAE;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DBFBC)) goto L_020DBFBC;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DBFBE)) goto L_020DBFBE;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DBFD4)) goto L_020DBFD4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DBFDA)) goto L_020DBFDA;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DBFE2)) goto L_020DBFE2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DBFEE)) goto L_020DBFEE;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DBFFA)) goto L_020DBFFA;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DBFFC)) goto L_020DBFFC;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC000)) goto L_020DC000;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC010)) goto L_020DC010;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC022)) goto L_020DC022;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC026)) goto L_020DC026;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC044)) goto L_020DC044;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC046)) goto L_020DC046;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC054)) goto L_020DC054;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC056)) goto L_020DC056;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC062)) goto L_020DC062;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC072)) goto L_020DC072;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC080)) goto L_020DC080;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC094)) goto L_020DC094;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC0A2)) goto L_020DC0A2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC0B2)) goto L_020DC0B2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC0B4)) goto L_020DC0B4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC0DA)) goto L_020DC0DA;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC0E2)) goto L_020DC0E2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC0F0)) goto L_020DC0F0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC106)) goto L_020DC106;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC11E)) goto L_020DC11E;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC130)) goto L_020DC130;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC156)) goto L_020DC156;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC16C)) goto L_020DC16C;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC17C)) goto L_020DC17C;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC17E)) goto L_020DC17E;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC19C)) goto L_020DC19C;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC1A6)) goto L_020DC1A6;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC1AA)) goto L_020DC1AA;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC1B2)) goto L_020DC1B2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC1BA)) goto L_020DC1BA;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC1C8)) goto L_020DC1C8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC1D0)) goto L_020DC1D0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC1DA)) goto L_020DC1DA;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC1DE)) goto L_020DC1DE;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC1E0)) goto L_020DC1E0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC1EA)) goto L_020DC1EA;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC1EC)) goto L_020DC1EC;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC1F6)) goto L_020DC1F6;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC204)) goto L_020DC204;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC20A)) goto L_020DC20A;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020DC20E)) goto L_020DC20E;
                }
                // Each block first adds the fetch cost of its instructions. Here that is the first
                // seven instructions of the routine, counted from the aligned fetch address
                // 0x020DBEA0.
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBEA0 /*@ 0x020DBEA0 */, 7, true));
LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020DBEA8);
                // Scheduled events are serviced once Cycles reaches NextEvent. Besides entry, this
                // check appears only at 0x020DBF2A, 0x020DBF84, 0x020DBFBC and 0x020DC1D0. Each of
                // those is also reached by a branch from a higher address, so every pass round
                // such a path checks for due events.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020DBEA8);
                // __sp0 keeps the entry stack pointer. The 20-byte save area is addressed from it
                // so that R13 is only lowered after all five stores.
                uint __sp = ctx.R13;
                uint __sp0 = __sp;
                uint __sp1 = __sp - 20u;
                // Saves R4, R5, R6, R7 and R14 in ascending order from __sp1. The pop at
                // L_020DC20E reads the same layout back, with the saved R14 becoming the new PC.
                NTRModern.ARM9.Memory.Write32(__sp1, (uint)ctx.R4);
                NTRModern.ARM9.Memory.Write32(__sp1 + 4u, (uint)ctx.R5);
                NTRModern.ARM9.Memory.Write32(__sp1 + 8u, (uint)ctx.R6);
                NTRModern.ARM9.Memory.Write32(__sp1 + 12u, (uint)ctx.R7);
                NTRModern.ARM9.Memory.Write32(__sp1 + 16u, (uint)ctx.R14);
                // The five-word store burst is credited back by whatever
                // CPUTiming.SequentialSaving returns for that address and count.
                NTRModern.ARM9.Scheduler.Cycles -= (long)(LibRecomp.ARM9.CPUTiming.SequentialSaving(__sp1, 5, true));
                // The stack drops 20 bytes for the saved registers and then 36 more for locals.
                // The locals are sp+0 as a fifth call argument, sp+4 and sp+8 as flags, sp+12 as
                // an index, sp+16 and sp+20 as halfwords, sp+24 as a call result, sp+28 as a slot
                // a callback can rewrite, and sp+32 as a copy of R1.
                ctx.R13 = __sp0 - 20u;
                ctx.R13 -= 36u;
                // Charges the literal-pool load at 0x020DC184 that supplies the constant placed in
                // R4.
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DC184 /*@ 0x020DC184 */));
                // R4 is the base from which p is read as the word at R4 + 4. It keeps this value
                // until L_020DC0B4 overwrites it. After that point the code reloads the constant
                // directly.
                ctx.R4 = (uint)36170076 /* 0x0227E95C */;
                // The second argument is kept in R6 because R1 is overwritten by calls and table
                // setup. Handlers use it as arg + 10..16, arg + 20 or arg & 0xFFFF.
                ctx.R6 = (uint)ctx.R1;
                // R5 = 0 is written into several fields as the zero value. It is also the default
                // return value moved into R0 at exit.
                ctx.R5 = 0;
                // Unsigned range check of the command against 11, computing the same N, Z, C and V
                // an ARM compare would.
                uint __bneA0 = ctx.R0;
                uint __bneB0 = 11u;
                uint __bneR0 = (uint)((uint)__bneA0 - __bneB0);
                ctx.N = (int)__bneR0 < 0;
                ctx.Z = __bneR0 == 0;
                ctx.C = __bneA0 >= __bneB0;
                ctx.V = ((int)(((__bneA0 ^ __bneB0) & (__bneA0 ^ __bneR0))) < 0);
                // Commands 0 to 11 have C clear or Z set and go to the table. For example, 12
                // gives C set and Z clear, and 0xFFFFFFFF also counts as above 11 unsigned. Such
                // values take the else branch.
                if (!ctx.C || ctx.Z) NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DBEB8 /*@ 0x020DBEB8 */, true));
                else {
                    // An out-of-range command skips every handler. It calls FUN_02004C7C at
                    // L_020DC20A and returns 0.
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBEA0 /*@ 0x020DBEA0 */, 1, true));
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC20A /*@ 0x020DC20A */, true));
                    goto L_020DC20A;
                }
// Jump table dispatch. Entries are halfwords, so the command is doubled and added to 0x020DBEBE,
// and the load adds 6 more. Command 3 gives 6 + 0x020DBEBE + 6 = 0x020DBECA. The 12 entries span
// 0x020DBEC4 to 0x020DBEDB, ending right where the first handler begins.
L_020DBEB8:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBEA0 /*@ 0x020DBEA0 */, 4, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBEC0 /*@ 0x020DBEC0 */, 2, true));
                // R0 + R0 as a flag-setting add. Only V is updated here, and it is never read
                // before the following code overwrites the flags.
                uint __t10A = ctx.R0;
                uint __t10B = ctx.R0;
                uint __t10R = (uint)(__t10A + __t10B);
                ctx.V = ((int)(((__t10A ^ __t10R) & (__t10B ^ __t10R))) < 0);
                ctx.R0 = __t10R;
                ctx.R0 = (uint)(ctx.R0 + 34455230u /* 0x020DBEBE */);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 6u));
                // The shift left then arithmetic shift right sign-extends the table entry, so
                // offsets may point backwards. C receives bit 15 of the shifted value, the last
                // bit an ASR by 16 moves out.
                ctx.R0 = ctx.R0 << 16;
                uint __asrR = (uint)((int)((int)ctx.R0 >> 16));
                ctx.N = (int)__asrR < 0;
                ctx.Z = __asrR == 0;
                ctx.C = (ctx.R0 & 0x8000u) != 0;
                ctx.R0 = __asrR;
                // Target = 0x020DBEC6 + signed entry. An entry of 0x0016 gives 0x020DBEDC, and a
                // negative entry would land before the table.
                uint __jT1 = 0x020DBEC6 + (uint)ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(__jT1, true));
                // Bit 0 is cleared before matching. The targets are split into three address bands
                // so each switch stays small.
                uint __jE1 = __jT1 & ~1u;
                if (__jE1 <= 0x020DBFAAu) {
                    switch (__jE1) {
                        case 0x020DBEDCu: goto L_020DBEDC;
                        case 0x020DBF36u: goto L_020DBF36;
                        case 0x020DBF64u: goto L_020DBF64;
                        case 0x020DBF8Au: goto L_020DBF8A;
                        case 0x020DBFAAu: goto L_020DBFAA;
                    }
                } else if (__jE1 <= 0x020DC056u) {
                    switch (__jE1) {
                        case 0x020DBFFCu: goto L_020DBFFC;
                        case 0x020DC046u: goto L_020DC046;
                        case 0x020DC056u: goto L_020DC056;
                    }
                } else {
                    switch (__jE1) {
                        case 0x020DC17Eu: goto L_020DC17E;
                        case 0x020DC1E0u: goto L_020DC1E0;
                        case 0x020DC1ECu: goto L_020DC1EC;
                    }
                }
                // A table entry that does not land on one of the eleven known handler starts ends
                // here. SwitchError gets the method name, the dispatching branch at 0x020DBEC2 and
                // the computed target.
                throw LibRecomp.ARM9.Recomp.SwitchError("FUN_020DBEA8", 0x020DBEC2, __jT1);
// Handler for a command whose table entry points here. It continues only while the word at p + 216
// is zero, FUN_020DC39C returns 3 and the halfword at p + 0x5206 is zero. It then bumps a byte
// counter at p + 220 and acts once the counter passes 10.
L_020DBEDC:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBEC0 /*@ 0x020DBEC0 */, 2, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBEE0 /*@ 0x020DBEE0 */, 3, true));
                // Loads p, then the word at p + 216. Any nonzero value sends control straight to
                // the exit with R0 = 0.
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                ctx.R0 = (uint)(ctx.R0 + 216u);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R0));
                uint __t12A = ctx.R0;
                uint __t12B = 0u;
                uint __t12R = (uint)((uint)__t12A - __t12B);
                ctx.N = (int)__t12R < 0;
                ctx.Z = __t12R == 0;
                ctx.C = __t12A >= __t12B;
                ctx.V = ((int)(((__t12A ^ __t12B) & (__t12A ^ __t12R))) < 0);
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DBF54 /*@ 0x020DBF54 */, true));
                    goto L_020DBF54;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBEE0 /*@ 0x020DBEE0 */, 2, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC39C /*@ 0x020DC39C */, true));
                // R14 gets the return address with bit 0 set, the Thumb marker. PushActiveCall and
                // PopActiveCall bracket the call with the even call-site address.
                ctx.R14 = (uint)0x020DBEEB; /* bl FUN_020DC39C */
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DBEEA);
                Funcs.FUN_020DC39C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the runtime is unwinding after the call and TryResumeAt rejects 0x020DBEEA,
                // the method returns at once. Otherwise execution continues at the return label,
                // which is also where a pending resume can land. Every call site below follows
                // this same pattern with its own address.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DBEEA)) return;
L_020DBEEA:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBEE0 /*@ 0x020DBEE0 */, 2, true));
                // Only a result of exactly 3 from FUN_020DC39C lets this handler go on; any other
                // value goes to the exit.
                uint __t16R = (uint)((uint)ctx.R0 - 3u);
                ctx.Z = __t16R == 0;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DBF54 /*@ 0x020DBF54 */, true));
                    goto L_020DBF54;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBEE0 /*@ 0x020DBEE0 */, 6, true));
                // FUN_020DB0D0 is called with R0 = p + 0x5760 and R1 = p + 224. The same argument
                // pair is built again at 0x020DBFE2.
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DC188 /*@ 0x020DC188 */));
                ctx.R0 = (uint)(22368u /* 0x5760 */);
                ctx.R0 = (uint)((uint)ctx.R1 + ctx.R0);
                uint __t18A = ctx.R1;
                uint __t18B = 224u;
                uint __t18R = (uint)(__t18A + __t18B);
                ctx.N = (int)__t18R < 0;
                ctx.Z = __t18R == 0;
                ctx.C = __t18R < __t18A;
                ctx.V = ((int)(((__t18A ^ __t18R) & (__t18B ^ __t18R))) < 0);
                ctx.R1 = __t18R;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB0D0 /*@ 0x020DB0D0 */, true));
                ctx.R14 = (uint)0x020DBEFB; /* bl FUN_020DB0D0 */
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DBEFA);
                Funcs.FUN_020DB0D0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DBEFA)) return;
L_020DBEFA:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBEE0 /*@ 0x020DBEE0 */, 3, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBF00 /*@ 0x020DBF00 */, 2, true));
                // The halfword at p + 0x5206 must be zero to continue. R0 stays p for the counter
                // update that follows.
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DC18C /*@ 0x020DC18C */));
                ctx.R1 = (uint)(20998u /* 0x5206 */);
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R1));
                uint __t20A = ctx.R1;
                ctx.Z = __t20A == 0;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DBF54 /*@ 0x020DBF54 */, true));
                    goto L_020DBF54;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBF00 /*@ 0x020DBF00 */, 10, true));
                // Increments the byte at p + 220. The shift left 24, shift right 24 keeps only 8
                // bits, so 255 wraps to 0 before being stored back.
                ctx.R1 = (uint)ctx.R0;
                ctx.R1 = (uint)(ctx.R1 + 220u);
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R1);
                ctx.R0 = (uint)(ctx.R0 + 220u);
                ctx.R1 = (uint)(ctx.R1 + 1u);
                ctx.R1 = ctx.R1 << 24;
                ctx.R1 = ctx.R1 >> 24;
                NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R1);
                // The handler continues only when the new count is above 10. For example, 10
                // becoming 11 gives C set and Z clear and goes on, while 9 becoming 10 sets Z and
                // exits.
                uint __t23A = ctx.R1;
                uint __t23B = 10u;
                uint __t23R = (uint)((uint)__t23A - __t23B);
                ctx.Z = __t23R == 0;
                ctx.C = __t23A >= __t23B;
                if (!ctx.C || ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DBF54 /*@ 0x020DBF54 */, true));
                    goto L_020DBF54;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBF00 /*@ 0x020DBF00 */, 4, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBF20 /*@ 0x020DBF20 */, 3, true));
                // Resets the counter byte at p + 220 to 0, using R5, once it has reached 11.
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                ctx.R0 = (uint)(ctx.R0 + 220u);
                NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R5);
                // Calls FUN_020DBE08 with R0 = p + 8. The flag-setting add is an ARM ADDS, and
                // only R0 is used afterwards.
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                uint __t25A = ctx.R0;
                uint __t25B = 8u;
                uint __t25R = (uint)(__t25A + __t25B);
                ctx.N = (int)__t25R < 0;
                ctx.Z = __t25R == 0;
                ctx.C = __t25R < __t25A;
                ctx.V = ((int)(((__t25A ^ __t25R) & (__t25B ^ __t25R))) < 0);
                ctx.R0 = __t25R;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DBE08 /*@ 0x020DBE08 */, true));
                ctx.R14 = (uint)0x020DBF27; /* bl FUN_020DBE08 */
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DBF26);
                Funcs.FUN_020DBE08(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DBF26)) return;
L_020DBF26:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBF20 /*@ 0x020DBF20 */, 2, true));
                // A nonzero result from FUN_020DBE08 exits with 0. Zero falls into L_020DBF2A.
                uint __t27A = ctx.R0;
                ctx.Z = __t27A == 0;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DBF54 /*@ 0x020DBF54 */, true));
                    goto L_020DBF54;
                }
// Shared block that calls FUN_020DBDB4 with R0 = p + 288 and R1 = 5. It is entered here by
// fall-through and from 0x020DBFFA by a backward branch, hence the event check.
L_020DBF2A:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBF20 /*@ 0x020DBF20 */, 6, true));
LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020DBF2A);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020DBF2A);
                // 18 << 4 = 288, the offset added to p to form the first argument for FUN_020DBDB4
                // on every path that reaches L_020DC1DA.
                ctx.R0 = (uint)(18u /* 0x12 */);
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                ctx.R0 = ctx.R0 << 4;
                uint __t29A = ctx.R1;
                uint __t29B = ctx.R0;
                uint __t29R = (uint)(__t29A + __t29B);
                ctx.C = __t29R < __t29A;
                ctx.V = ((int)(((__t29A ^ __t29R) & (__t29B ^ __t29R))) < 0);
                ctx.R0 = __t29R;
                // A flag-setting move of 5 into R1. It updates N and Z only, as a Thumb MOVS
                // immediate does.
                uint __t30R = 5u;
                ctx.N = (int)__t30R < 0;
                ctx.Z = __t30R == 0;
                ctx.R1 = __t30R;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC1DA /*@ 0x020DC1DA */, true));
                goto L_020DC1DA;
// Handler that asks a callback for a value. The argument is parked at sp+32, and R6 is then reused
// to hold 0x5760 for the rest of this path, including L_020DBF56.
L_020DBF36:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBF20 /*@ 0x020DBF20 */, 5, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBF40 /*@ 0x020DBF40 */, 1, true));
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 32, (uint)ctx.R6);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DC188 /*@ 0x020DC188 */));
                ctx.R6 = (uint)(22368u /* 0x5760 */);
                uint __t32A = ctx.R0;
                uint __t32B = ctx.R6;
                uint __t32R = (uint)((uint)__t32A + __t32B);
                ctx.N = (int)__t32R < 0;
                ctx.Z = __t32R == 0;
                ctx.C = __t32R < __t32A;
                ctx.V = ((int)(((__t32A ^ __t32R) & (__t32B ^ __t32R))) < 0);
                ctx.R0 = __t32R;
                // FUN_020DB0DC is called with R0 = p + 0x5760.
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB0DC /*@ 0x020DB0DC */, true));
                ctx.R14 = (uint)0x020DBF43; /* bl FUN_020DB0DC */
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DBF42);
                Funcs.FUN_020DB0DC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DBF42)) return;
L_020DBF42:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBF40 /*@ 0x020DBF40 */, 6, true));
                // The result of FUN_020DB0DC goes into sp+28. The callback receives the address of
                // that slot in R1, so it can replace the value before it is read back into R5.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 28, (uint)ctx.R0);
                // The callback address is the word at p + 4. It is called with R0 = 6 and R1 = sp
                // + 28. LookupFunc maps that guest address to a method, and JumpCycles takes the
                // Thumb state from bit 0 of the address.
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                uint __t36R = 6u;
                ctx.N = (int)__t36R < 0;
                ctx.Z = __t36R == 0;
                ctx.R0 = __t36R;
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R2 + 4u));
                ctx.R1 = ctx.R13 + 28;
                uint __t38R = (uint)ctx.R2;
                ctx.R14 = (uint)0x020DBF4F;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(__t38R, (__t38R & 1u) != 0));
                ctx.R14 = (uint)0x020DBF4F;
                LibRecomp.ARM9.Recomp.LookupFunc(__t38R).Invoke(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DBF4E)) return;
L_020DBF4E:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBF40 /*@ 0x020DBF40 */, 3, true));
                // R5 now holds the slot after the callback has run. This is the value this handler
                // returns, and a zero here exits immediately with 0.
                ctx.R5 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R13 + 28u));
                uint __t39A = ctx.R5;
                ctx.Z = __t39A == 0;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DBF56 /*@ 0x020DBF56 */, true));
                    goto L_020DBF56;
                }
// Common exit for many failed checks. It adds one fetch and jumps to L_020DC20E, which returns R5.
L_020DBF54:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBF40 /*@ 0x020DBF40 */, 1, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC20E /*@ 0x020DC20E */, true));
                goto L_020DC20E;
// Runs only when the slot was nonzero. It follows the word at p + R6 + 32 (R6 is 0x5760 from this
// handler) to an object, then copies that object's word at offset 4 into p + 232.
L_020DBF56:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBF40 /*@ 0x020DBF40 */, 5, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBF60 /*@ 0x020DBF60 */, 2, true));
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                ctx.R0 = (uint)(ctx.R1 + ctx.R6);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R0 + 32u));
                ctx.R1 = (uint)(ctx.R1 + 232u);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u));
                NTRModern.ARM9.Memory.Write32(ctx.R1, (uint)ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC20E /*@ 0x020DC20E */, true));
                goto L_020DC20E;
// Handler that clears the word at p + 216 and keeps p in R6. It calls FUN_02004984, whose result
// is held in R7 and later passed to FUN_02004998 at L_020DBF84, so the callback call runs between
// the two.
L_020DBF64:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBF60 /*@ 0x020DBF60 */, 6, true));
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                uint __t41A = ctx.R0;
                uint __t41B = 216u;
                uint __t41R = (uint)(__t41A + __t41B);
                ctx.N = (int)__t41R < 0;
                ctx.Z = __t41R == 0;
                ctx.C = __t41R < __t41A;
                ctx.V = ((int)(((__t41A ^ __t41R) & (__t41B ^ __t41R))) < 0);
                ctx.R0 = __t41R;
                NTRModern.ARM9.Memory.Write32(ctx.R0, (uint)ctx.R5);
                ctx.R6 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004984 /*@ 0x02004984 */, false));
                ctx.R14 = (uint)0x020DBF71; /* bl FUN_02004984 */
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DBF70);
                Funcs.FUN_02004984(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DBF70)) return;
L_020DBF70:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBF60 /*@ 0x020DBF60 */, 6, true));
                // Writes 0 to the word at 0x0227E95C + 8. R4 still holds that constant on this
                // path.
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 8u, (uint)ctx.R5);
                ctx.R7 = (uint)ctx.R0;
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                // The callback pointer at p + 4 may be zero. In that case the call is skipped and
                // control goes straight to L_020DBF82.
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u));
                uint __t43A = ctx.R2;
                ctx.Z = __t43A == 0;
                if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DBF82 /*@ 0x020DBF82 */, true));
                else {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBF60 /*@ 0x020DBF60 */, 2, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBF80 /*@ 0x020DBF80 */, 1, true));
                    // Calls the callback with R0 = 0 and R1 = p. The add of 0 copies R6 into R1
                    // while setting flags.
                    ctx.R0 = (uint)ctx.R5;
                    uint __t44A = ctx.R6;
                    uint __t44B = 0u;
                    uint __t44R = (uint)(__t44A + __t44B);
                    ctx.N = (int)__t44R < 0;
                    ctx.Z = __t44R == 0;
                    ctx.C = __t44R < __t44A;
                    ctx.V = ((int)(((__t44A ^ __t44R) & (__t44B ^ __t44R))) < 0);
                    ctx.R1 = __t44R;
                    uint __t45R = (uint)ctx.R2;
                    ctx.R14 = (uint)0x020DBF83;
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(__t45R, (__t45R & 1u) != 0));
                    ctx.R14 = (uint)0x020DBF83;
                    LibRecomp.ARM9.Recomp.LookupFunc(__t45R).Invoke(ctx);
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DBF82)) return;
                }
L_020DBF82:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBF80 /*@ 0x020DBF80 */, 1, true));
                // Moves the FUN_02004984 result saved in R7 into R0 as the argument for
                // FUN_02004998.
                uint __t46A = ctx.R7;
                uint __t46B = 0u;
                uint __t46R = (uint)(__t46A + __t46B);
                ctx.N = (int)__t46R < 0;
                ctx.Z = __t46R == 0;
                ctx.C = __t46R < __t46A;
                ctx.V = ((int)(((__t46A ^ __t46R) & (__t46B ^ __t46R))) < 0);
                ctx.R0 = __t46R;
// Shared tail for the handlers at 0x020DBF64 and 0x020DBF8A. It calls FUN_02004998 with the saved
// value and exits with 0. The event check is here because 0x020DBFA6 branches back to it.
L_020DBF84:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBF80 /*@ 0x020DBF80 */, 2, true));
LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020DBF84);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020DBF84);
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004998 /*@ 0x02004998 */, false));
                ctx.R14 = (uint)0x020DBF89; /* bl FUN_02004998 */
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DBF88);
                Funcs.FUN_02004998(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DBF88)) return;
L_020DBF88:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBF80 /*@ 0x020DBF80 */, 1, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC20E /*@ 0x020DC20E */, true));
                goto L_020DC20E;
// Same shape as the handler at 0x020DBF64 but writes 2 instead of 0 to 0x0227E95C + 8, and calls
// the callback with R0 = 2 and R1 = 0 rather than 0 and p.
L_020DBF8A:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBF80 /*@ 0x020DBF80 */, 5, true));
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                uint __t48A = ctx.R0;
                uint __t48B = 216u;
                uint __t48R = (uint)(__t48A + __t48B);
                ctx.N = (int)__t48R < 0;
                ctx.Z = __t48R == 0;
                ctx.C = __t48R < __t48A;
                ctx.V = ((int)(((__t48A ^ __t48R) & (__t48B ^ __t48R))) < 0);
                ctx.R0 = __t48R;
                NTRModern.ARM9.Memory.Write32(ctx.R0, (uint)ctx.R5);
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004984 /*@ 0x02004984 */, false));
                ctx.R14 = (uint)0x020DBF95; /* bl FUN_02004984 */
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DBF94);
                Funcs.FUN_02004984(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DBF94)) return;
L_020DBF94:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBF80 /*@ 0x020DBF80 */, 6, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBFA0 /*@ 0x020DBFA0 */, 1, true));
                // R6 keeps the FUN_02004984 result across the callback. R0 = 2 serves both as the
                // value stored at R4 + 8 and as the callback's first argument.
                ctx.R6 = (uint)ctx.R0;
                ctx.R0 = 2u;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 8u, (uint)ctx.R0);
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R1 + 4u));
                uint __t50A = ctx.R2;
                ctx.Z = __t50A == 0;
                if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DBFA6 /*@ 0x020DBFA6 */, true));
                else {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBFA0 /*@ 0x020DBFA0 */, 2, true));
                    // R1 = 0 comes from R5, while R0 still holds the 2 loaded above.
                    uint __t51A = ctx.R5;
                    uint __t51B = 0u;
                    uint __t51R = (uint)(__t51A + __t51B);
                    ctx.N = (int)__t51R < 0;
                    ctx.Z = __t51R == 0;
                    ctx.C = __t51R < __t51A;
                    ctx.V = ((int)(((__t51A ^ __t51R) & (__t51B ^ __t51R))) < 0);
                    ctx.R1 = __t51R;
                    uint __t52R = (uint)ctx.R2;
                    ctx.R14 = (uint)0x020DBFA7;
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(__t52R, (__t52R & 1u) != 0));
                    ctx.R14 = (uint)0x020DBFA7;
                    LibRecomp.ARM9.Recomp.LookupFunc(__t52R).Invoke(ctx);
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DBFA6)) return;
                }
L_020DBFA6:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBFA0 /*@ 0x020DBFA0 */, 2, true));
                // Restores the FUN_02004984 result into R0 and branches back to the shared
                // FUN_02004998 tail.
                uint __t53A = ctx.R6;
                uint __t53B = 0u;
                uint __t53R = (uint)(__t53A + __t53B);
                ctx.N = (int)__t53R < 0;
                ctx.Z = __t53R == 0;
                ctx.C = __t53R < __t53A;
                ctx.V = ((int)(((__t53A ^ __t53R) & (__t53B ^ __t53R))) < 0);
                ctx.R0 = __t53R;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DBF84 /*@ 0x020DBF84 */, true));
                goto L_020DBF84;
// Handler that picks a code for FUN_020DBDB4(p + 288, code). The code is 0 if FUN_020DC39C does
// not return 3. It is 2 if it returns 3 and the word at p + 216 is nonzero. It is 5 if
// FUN_020DBE08(p + 8) then returns 0, and otherwise 4, after FUN_020DBE5C and FUN_020DB0D0 have
// run.
L_020DBFAA:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBFA0 /*@ 0x020DBFA0 */, 2, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC39C /*@ 0x020DC39C */, true));
                ctx.R14 = (uint)0x020DBFAF; /* bl FUN_020DC39C */
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DBFAE);
                Funcs.FUN_020DC39C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DBFAE)) return;
L_020DBFAE:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBFA0 /*@ 0x020DBFA0 */, 2, true));
                uint __t55R = (uint)((uint)ctx.R0 - 3u);
                ctx.Z = __t55R == 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DBFBE /*@ 0x020DBFBE */, true));
                    goto L_020DBFBE;
                }
                // FUN_020DC39C returned something other than 3, so R0 = p + 288 and R1 = 0 from
                // R5.
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBFA0 /*@ 0x020DBFA0 */, 5, true));
                ctx.R0 = 18u;
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                ctx.R0 = ctx.R0 << 4;
                ctx.R0 = (uint)ctx.R1 + ctx.R0;
                uint __t56A = ctx.R5;
                uint __t56B = 0u;
                uint __t56R = (uint)(__t56A + __t56B);
                ctx.N = (int)__t56R < 0;
                ctx.Z = __t56R == 0;
                ctx.C = __t56R < __t56A;
                ctx.V = ((int)(((__t56A ^ __t56R) & (__t56B ^ __t56R))) < 0);
                ctx.R1 = __t56R;
// Shared branch point for codes 0, 2 and 4. Later blocks branch back here, so it services due
// events before going to the call at L_020DC1DA.
L_020DBFBC:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBFA0 /*@ 0x020DBFA0 */, 1, true));
LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020DBFBC);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020DBFBC);
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC1DA /*@ 0x020DC1DA */, true));
                goto L_020DC1DA;
// FUN_020DC39C returned 3. R0 holds p, and the word at p + 216 decides between code 2 and the
// FUN_020DBE08 path.
L_020DBFBE:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBFA0 /*@ 0x020DBFA0 */, 1, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBFC0 /*@ 0x020DBFC0 */, 5, true));
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                ctx.R1 = ctx.R0;
                ctx.R1 = (uint)(ctx.R1 + 216u);
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R1));
                uint __t57A = ctx.R1;
                ctx.Z = __t57A == 0;
                if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DBFD4 /*@ 0x020DBFD4 */, true));
                else {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBFC0 /*@ 0x020DBFC0 */, 5, true));
                    // A nonzero word at p + 216 gives R0 = p + 288 and R1 = 2, then a backward
                    // branch to L_020DBFBC.
                    ctx.R1 = 18u;
                    ctx.R1 = ctx.R1 << 4;
                    uint __t58A = ctx.R0;
                    uint __t58B = ctx.R1;
                    uint __t58R = (uint)(__t58A + __t58B);
                    ctx.C = __t58R < __t58A;
                    ctx.V = ((int)(((__t58A ^ __t58R) & (__t58B ^ __t58R))) < 0);
                    ctx.R0 = __t58R;
                    uint __t59R = 2u;
                    ctx.N = (int)__t59R < 0;
                    ctx.Z = __t59R == 0;
                    ctx.R1 = __t59R;
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DBFBC /*@ 0x020DBFBC */, true));
                    goto L_020DBFBC;
                }
// The word at p + 216 is zero. FUN_020DBE08 is called with R0 = p + 8, R0 still holding p.
L_020DBFD4:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBFC0 /*@ 0x020DBFC0 */, 3, true));
                uint __t60A = ctx.R0;
                uint __t60B = 8u;
                uint __t60R = (uint)(__t60A + __t60B);
                ctx.N = (int)__t60R < 0;
                ctx.Z = __t60R == 0;
                ctx.C = __t60R < __t60A;
                ctx.V = ((int)(((__t60A ^ __t60R) & (__t60B ^ __t60R))) < 0);
                ctx.R0 = __t60R;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DBE08 /*@ 0x020DBE08 */, true));
                ctx.R14 = (uint)0x020DBFDB; /* bl FUN_020DBE08 */
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DBFDA);
                Funcs.FUN_020DBE08(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DBFDA)) return;
L_020DBFDA:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBFC0 /*@ 0x020DBFC0 */, 2, true));
                uint __t61A = ctx.R0;
                uint __t61B = 0u;
                uint __t61R = (uint)((uint)__t61A - __t61B);
                ctx.N = (int)__t61R < 0;
                ctx.Z = __t61R == 0;
                ctx.C = __t61A >= __t61B;
                ctx.V = ((int)(((__t61A ^ __t61B) & (__t61A ^ __t61R))) < 0);
                // A zero result routes through L_020DBFFA back to L_020DBF2A, which uses code 5.
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DBFFA /*@ 0x020DBFFA */, true));
                    goto L_020DBFFA;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBFC0 /*@ 0x020DBFC0 */, 1, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBFE0 /*@ 0x020DBFE0 */, 1, true));
                // FUN_020DBE5C receives FUN_020DBE08's nonzero result in R0, since the compare
                // leaves R0 untouched.
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DBE5C /*@ 0x020DBE5C */, true));
                ctx.R14 = (uint)0x020DBFE3; /* bl FUN_020DBE5C */
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DBFE2);
                Funcs.FUN_020DBE5C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DBFE2)) return;
L_020DBFE2:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBFE0 /*@ 0x020DBFE0 */, 6, true));
                // Same FUN_020DB0D0 call as at 0x020DBEEA: R0 = p + 0x5760, R1 = p + 224.
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DC188 /*@ 0x020DC188 */));
                ctx.R0 = (uint)(22368u /* 0x5760 */);
                ctx.R0 = (uint)((uint)ctx.R1 + ctx.R0);
                uint __t63A = ctx.R1;
                uint __t63B = 224u;
                uint __t63R = (uint)(__t63A + __t63B);
                ctx.N = (int)__t63R < 0;
                ctx.Z = __t63R == 0;
                ctx.C = __t63R < __t63A;
                ctx.V = ((int)(((__t63A ^ __t63R) & (__t63B ^ __t63R))) < 0);
                ctx.R1 = __t63R;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB0D0 /*@ 0x020DB0D0 */, true));
                ctx.R14 = (uint)0x020DBFEF; /* bl FUN_020DB0D0 */
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DBFEE);
                Funcs.FUN_020DB0D0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DBFEE)) return;
L_020DBFEE:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBFE0 /*@ 0x020DBFE0 */, 6, true));
                // Code 4 with R0 = p + 288, then back to L_020DBFBC.
                ctx.R0 = 18u;
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                ctx.R0 = ctx.R0 << 4;
                uint __t64A = ctx.R1;
                uint __t64B = ctx.R0;
                uint __t64R = (uint)(__t64A + __t64B);
                ctx.C = __t64R < __t64A;
                ctx.V = ((int)(((__t64A ^ __t64R) & (__t64B ^ __t64R))) < 0);
                ctx.R0 = __t64R;
                uint __t65R = 4u;
                ctx.N = (int)__t65R < 0;
                ctx.Z = __t65R == 0;
                ctx.R1 = __t65R;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DBFBC /*@ 0x020DBFBC */, true));
                goto L_020DBFBC;
// A one-instruction hop backwards to L_020DBF2A, where code 5 is sent.
L_020DBFFA:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBFE0 /*@ 0x020DBFE0 */, 1, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DBF2A /*@ 0x020DBF2A */, true));
                goto L_020DBF2A;
// Handler that sends FUN_020DBDB4 code 0 when FUN_020DC39C is not 3. It sends code 2 when it is 3
// and the word at p + 216 is nonzero, and skips the call when that word is zero. In all three
// cases it then runs L_020DC026.
L_020DBFFC:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DBFE0 /*@ 0x020DBFE0 */, 2, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC39C /*@ 0x020DC39C */, true));
                ctx.R14 = (uint)0x020DC001; /* bl FUN_020DC39C */
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DC000);
                Funcs.FUN_020DC39C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DC000)) return;
L_020DC000:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC000 /*@ 0x020DC000 */, 3, true));
                uint __t67R = (uint)((uint)ctx.R0 - 3u);
                ctx.Z = __t67R == 0;
                // R1 = p is loaded before the branch because both following blocks build their
                // addresses from it.
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC010 /*@ 0x020DC010 */, true));
                else {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC000 /*@ 0x020DC000 */, 5, true));
                    ctx.R0 = 18u;
                    ctx.R0 = ctx.R0 << 4;
                    ctx.R0 = (uint)ctx.R1 + ctx.R0;
                    uint __t68A = ctx.R5;
                    uint __t68B = 0u;
                    uint __t68R = (uint)(__t68A + __t68B);
                    ctx.N = (int)__t68R < 0;
                    ctx.Z = __t68R == 0;
                    ctx.C = __t68R < __t68A;
                    ctx.V = ((int)(((__t68A ^ __t68R) & (__t68B ^ __t68R))) < 0);
                    ctx.R1 = __t68R;
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC022 /*@ 0x020DC022 */, true));
                    goto L_020DC022;
                }
// FUN_020DC39C returned 3. A zero word at p + 216 jumps past the FUN_020DBDB4 call straight to
// L_020DC026.
L_020DC010:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC000 /*@ 0x020DC000 */, 5, true));
                ctx.R0 = ctx.R1;
                ctx.R0 = (uint)(ctx.R0 + 216u);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R0));
                uint __t69A = ctx.R0;
                ctx.Z = __t69A == 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC026 /*@ 0x020DC026 */, true));
                    goto L_020DC026;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC000 /*@ 0x020DC000 */, 3, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC020 /*@ 0x020DC020 */, 1, true));
                ctx.R0 = 18u;
                ctx.R0 = ctx.R0 << 4;
                uint __t62A = ctx.R1;
                uint __t62B = ctx.R0;
                uint __t62R = (uint)(__t62A + __t62B);
                ctx.C = __t62R < __t62A;
                ctx.V = ((int)(((__t62A ^ __t62R) & (__t62B ^ __t62R))) < 0);
                ctx.R0 = __t62R;
                uint __t66R = 2u;
                ctx.N = (int)__t66R < 0;
                ctx.Z = __t66R == 0;
                ctx.R1 = __t66R;
// Call site shared by codes 0 and 2 of this handler. Unlike L_020DC1DA, it returns into L_020DC026
// rather than exiting.
L_020DC022:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC020 /*@ 0x020DC020 */, 2, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DBDB4 /*@ 0x020DBDB4 */, true));
                ctx.R14 = (uint)0x020DC027; /* bl FUN_020DBDB4 */
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DC026);
                Funcs.FUN_020DBDB4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DC026)) return;
// Clears the byte counter at p + 220. It then reads an index from the halfword at p + 0x5204 and
// addresses 8-byte entries starting at p + 88. For example, index 5 gives p + 88 + 40 = p + 128.
// The index is written into that entry's first halfword, and entry + 2 is passed to FUN_02004AEC.
L_020DC026:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC020 /*@ 0x020DC020 */, 13, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC040 /*@ 0x020DC040 */, 2, true));
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                ctx.R1 = 0u;
                ctx.R0 = (uint)(ctx.R0 + 220u);
                NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R1);
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DC190 /*@ 0x020DC190 */));
                ctx.R0 = (uint)(20996u /* 0x5204 */);
                ctx.R2 = (uint)ctx.R1;
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R1 + ctx.R0));
                ctx.R2 = (uint)(ctx.R2 + 88u);
                ctx.R1 = ctx.R0 << 3;
                ctx.R3 = (uint)(ctx.R2 + ctx.R1);
                NTRModern.ARM9.Memory.Write16(ctx.R2 + ctx.R1, (ushort)ctx.R0);
                uint __t70A = ctx.R3;
                uint __t70B = 2u;
                uint __t70R = (uint)((uint)__t70A + __t70B);
                ctx.N = (int)__t70R < 0;
                ctx.Z = __t70R == 0;
                ctx.C = __t70R < __t70A;
                ctx.V = ((int)(((__t70A ^ __t70R) & (__t70B ^ __t70R))) < 0);
                ctx.R0 = __t70R;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004AEC /*@ 0x02004AEC */, true));
                ctx.R14 = (uint)0x020DC045; /* bl FUN_02004AEC */
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DC044);
                Funcs.FUN_02004AEC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DC044)) return;
L_020DC044:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC040 /*@ 0x020DC040 */, 1, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC20E /*@ 0x020DC20E */, true));
                goto L_020DC20E;
// Handler that calls FUN_020DB1A8 with R0 = p + 0x5760, R1 = the original argument (untouched
// since entry) and R2 = argument + 20.
L_020DC046:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC040 /*@ 0x020DC040 */, 7, true));
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DC188 /*@ 0x020DC188 */));
                ctx.R0 = (uint)(22368u /* 0x5760 */);
                ctx.R6 = (uint)(ctx.R6 + 20u);
                ctx.R0 = (uint)((uint)ctx.R2 + ctx.R0);
                uint __t76A = ctx.R6;
                uint __t76B = 0u;
                uint __t76R = (uint)((uint)__t76A + __t76B);
                ctx.N = (int)__t76R < 0;
                ctx.Z = __t76R == 0;
                ctx.C = __t76R < __t76A;
                ctx.V = ((int)(((__t76A ^ __t76R) & (__t76B ^ __t76R))) < 0);
                ctx.R2 = __t76R;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB1A8 /*@ 0x020DB1A8 */, true));
                ctx.R14 = (uint)0x020DC055; /* bl FUN_020DB1A8 */
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DC054);
                Funcs.FUN_020DB1A8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DC054)) return;
L_020DC054:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC040 /*@ 0x020DC040 */, 1, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC20E /*@ 0x020DC20E */, true));
                goto L_020DC20E;
// Handler that fills one 8-byte entry at p + 88 and notifies other routines. R7 takes the word at
// p + 0x5760 + 32, which later gates the FUN_020DB070 call and supplies its arguments.
// FUN_020DC3A8 is called with R0 = p + 0x5760 and R1 = p.
L_020DC056:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC040 /*@ 0x020DC040 */, 5, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC060 /*@ 0x020DC060 */, 1, true));
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DC188 /*@ 0x020DC188 */));
                ctx.R0 = (uint)(22368u /* 0x5760 */);
                uint __t84A = ctx.R1;
                uint __t84B = ctx.R0;
                uint __t84R = (uint)(__t84A + __t84B);
                ctx.N = (int)__t84R < 0;
                ctx.Z = __t84R == 0;
                ctx.C = __t84R < __t84A;
                ctx.V = ((int)(((__t84A ^ __t84R) & (__t84B ^ __t84R))) < 0);
                ctx.R0 = __t84R;
                ctx.R7 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R0 + 32u));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC3A8 /*@ 0x020DC3A8 */, true));
                ctx.R14 = (uint)0x020DC063; /* bl FUN_020DC3A8 */
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DC062);
                Funcs.FUN_020DC3A8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DC062)) return;
L_020DC062:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC060 /*@ 0x020DC060 */, 4, true));
                // The FUN_020DC3A8 result is kept at sp+24 and tested three times. Nonzero takes
                // values from p + 276, p + 278 and the argument at offsets 10 to 16. Zero takes
                // them from the block at p + 288 + 0x5120 = p + 0x5240.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 24, (uint)ctx.R0);
                uint __t88A = ctx.R0;
                ctx.Z = __t88A == 0;
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC072 /*@ 0x020DC072 */, true));
                else {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC060 /*@ 0x020DC060 */, 4, true));
                    // 69 << 2 = 276, so this reads the halfword at p + 276.
                    ctx.R0 = 69u;
                    ctx.R0 = ctx.R0 << 2;
                    ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R1 + ctx.R0));
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC080 /*@ 0x020DC080 */, true));
                    goto L_020DC080;
                }
L_020DC072:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC060 /*@ 0x020DC060 */, 7, true));
                // p + 288 + 0x5120 + 76 = p + 0x528C, the zero-result counterpart of p + 276.
                ctx.R0 = 18u;
                ctx.R0 = ctx.R0 << 4;
                ctx.R1 = (uint)ctx.R1 + ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DC194 /*@ 0x020DC194 */));
                ctx.R0 = (uint)(20768u /* 0x5120 */);
                ctx.R0 = (uint)((uint)ctx.R1 + ctx.R0);
                ctx.R0 = (uint)(ctx.R0 + 76u);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R0));
// Zero-extends the chosen halfword to 32 bits and stores it at sp+20, the second argument for
// FUN_020DB064 later on.
L_020DC080:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC080 /*@ 0x020DC080 */, 7, true));
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R0 >> 16;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 20, (uint)ctx.R0);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u));
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                uint __t42A = ctx.R0;
                ctx.Z = __t42A == 0;
                if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC094 /*@ 0x020DC094 */, true));
                else {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC080 /*@ 0x020DC080 */, 3, true));
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DC198 /*@ 0x020DC198 */));
                    // 0x116 = 278, the halfword right after p + 276.
                    ctx.R0 = (uint)(278u /* 0x116 */);
                    ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R1 + ctx.R0));
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC0A2 /*@ 0x020DC0A2 */, true));
                    goto L_020DC0A2;
                }
L_020DC094:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC080 /*@ 0x020DC080 */, 6, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC0A0 /*@ 0x020DC0A0 */, 1, true));
                ctx.R0 = 18u;
                ctx.R0 = ctx.R0 << 4;
                ctx.R1 = (uint)ctx.R1 + ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DC194 /*@ 0x020DC194 */));
                ctx.R0 = (uint)(20768u /* 0x5120 */);
                ctx.R0 = (uint)((uint)ctx.R1 + ctx.R0);
                // p + 0x5240 + 78 = p + 0x528E, the counterpart of p + 278. The value ends up at
                // sp+16 as FUN_020DB064's third argument.
                ctx.R0 = (uint)(ctx.R0 + 78u);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R0));
L_020DC0A2:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC0A0 /*@ 0x020DC0A0 */, 6, true));
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R0 >> 16;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 16, (uint)ctx.R0);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u));
                uint __t90A = ctx.R0;
                ctx.Z = __t90A == 0;
                // The entry index is the halfword at argument + 16 when FUN_020DC3A8 returned
                // nonzero, and 0 otherwise.
                if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC0B2 /*@ 0x020DC0B2 */, true));
                else {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC0A0 /*@ 0x020DC0A0 */, 2, true));
                    ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R6 + 16u));
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC0B4 /*@ 0x020DC0B4 */, true));
                    goto L_020DC0B4;
                }
L_020DC0B2:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC0A0 /*@ 0x020DC0A0 */, 1, true));
                ctx.R0 = 0u;
// Stores the 16-bit index at sp+12 and points R4 at entry p + 88 + index × 8. For example, index 2
// gives p + 104. From here R4 no longer holds 0x0227E95C, so later loads of p reload the constant
// explicitly.
L_020DC0B4:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC0A0 /*@ 0x020DC0A0 */, 6, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC0C0 /*@ 0x020DC0C0 */, 11, true));
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R0 >> 16;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, (uint)ctx.R0);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R13 + 12u));
                ctx.R2 = (uint)ctx.R0;
                ctx.R0 = (uint)(ctx.R0 + 216u);
                ctx.R2 = (uint)(ctx.R2 + 88u);
                ctx.R1 = ctx.R1 << 3;
                ctx.R4 = (uint)(ctx.R2 + ctx.R1);
                // Clears two flags: sp+4 records that FUN_020DC39C returned 3, and sp+8 later
                // decides the FUN_020DB070 call and the final callback.
                ctx.R1 = 0u;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, (uint)ctx.R1);
                ctx.R1 = 0u;
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R0));
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, (uint)ctx.R1);
                uint __t54A = ctx.R0;
                uint __t54B = 0u;
                uint __t54R = (uint)((uint)__t54A - __t54B);
                ctx.N = (int)__t54R < 0;
                ctx.Z = __t54R == 0;
                ctx.C = __t54A >= __t54B;
                ctx.V = ((int)(((__t54A ^ __t54B) & (__t54A ^ __t54R))) < 0);
                // sp+4 becomes 1 only when the word at p + 216 is zero and FUN_020DC39C then
                // returns exactly 3. A nonzero word skips the call and leaves it 0.
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC0E2 /*@ 0x020DC0E2 */, true));
                    goto L_020DC0E2;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC0C0 /*@ 0x020DC0C0 */, 2, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC39C /*@ 0x020DC39C */, true));
                ctx.R14 = (uint)0x020DC0DB; /* bl FUN_020DC39C */
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DC0DA);
                Funcs.FUN_020DC39C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DC0DA)) return;
L_020DC0DA:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC0C0 /*@ 0x020DC0C0 */, 2, true));
                uint __t100R = (uint)((uint)ctx.R0 - 3u);
                ctx.Z = __t100R == 0;
                if (!ctx.Z) NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC0E2 /*@ 0x020DC0E2 */, true));
                else {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC0C0 /*@ 0x020DC0C0 */, 1, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC0E0 /*@ 0x020DC0E0 */, 1, true));
                    ctx.R0 = 1u;
                    NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, (uint)ctx.R0);
                }
// sp+8 becomes 1 only when sp+4 is set and R7, the word read from p + 0x5760 + 32, is nonzero.
L_020DC0E2:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC0E0 /*@ 0x020DC0E0 */, 3, true));
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u));
                uint __t104A = ctx.R0;
                ctx.Z = __t104A == 0;
                if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC0F0 /*@ 0x020DC0F0 */, true));
                else {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC0E0 /*@ 0x020DC0E0 */, 2, true));
                    uint __t105A = (uint)ctx.R7;
                    ctx.Z = __t105A == 0;
                    if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC0F0 /*@ 0x020DC0F0 */, true));
                    else {
                        NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC0E0 /*@ 0x020DC0E0 */, 2, true));
                        ctx.R0 = 1u;
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, (uint)ctx.R0);
                    }
                }
// Writes the index into the entry's first halfword. The next three halfwords at entry + 2, + 4 and
// + 6 come from argument + 10, + 12 and + 14 when sp+24 is nonzero. Otherwise they come from p +
// 0x5240 + 4, + 6 and + 8.
L_020DC0F0:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC0E0 /*@ 0x020DC0E0 */, 5, true));
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R13 + 12u));
                NTRModern.ARM9.Memory.Write16(ctx.R4, (ushort)ctx.R0);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u));
                uint __t107A = ctx.R0;
                ctx.Z = __t107A == 0;
                if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC106 /*@ 0x020DC106 */, true));
                else {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC0E0 /*@ 0x020DC0E0 */, 3, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC100 /*@ 0x020DC100 */, 3, true));
                    ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R6 + 10u));
                    NTRModern.ARM9.Memory.Write16(ctx.R4 + 2u, (ushort)ctx.R0);
                    ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R6 + 12u));
                    NTRModern.ARM9.Memory.Write16(ctx.R4 + 4u, (ushort)ctx.R0);
                    ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R6 + 14u));
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC11E /*@ 0x020DC11E */, true));
                    goto L_020DC11E;
                }
L_020DC106:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC100 /*@ 0x020DC100 */, 12, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DC184 /*@ 0x020DC184 */));
                // Reloads 0x0227E95C because R4 now points at the entry. R1 becomes p + 288 +
                // 0x5120 = p + 0x5240.
                ctx.R0 = (uint)(36170076 /* 0x0227E95C */);
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u));
                ctx.R0 = 18u;
                ctx.R0 = ctx.R0 << 4;
                ctx.R1 = (uint)ctx.R1 + ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DC194 /*@ 0x020DC194 */));
                ctx.R0 = (uint)(20768u /* 0x5120 */);
                ctx.R1 = (uint)((uint)ctx.R1 + ctx.R0);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 4u));
                NTRModern.ARM9.Memory.Write16(ctx.R4 + 2u, (ushort)ctx.R0);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 6u));
                NTRModern.ARM9.Memory.Write16(ctx.R4 + 4u, (ushort)ctx.R0);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 8u));
// Both branches leave the last halfword in R0 for this shared store to entry + 6.
L_020DC11E:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC100 /*@ 0x020DC100 */, 1, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC120 /*@ 0x020DC120 */, 8, true));
                NTRModern.ARM9.Memory.Write16(ctx.R4 + 6u, (ushort)ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DC184 /*@ 0x020DC184 */));
                // FUN_020DB064 is called with R0 = p + 0x5760, R1 = the halfword from sp+20 and R2
                // = the halfword from sp+16. R6 = 0x5760 is reused for the FUN_020DB070 arguments.
                ctx.R0 = (uint)(36170076 /* 0x0227E95C */);
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DC188 /*@ 0x020DC188 */));
                ctx.R6 = (uint)(22368u /* 0x5760 */);
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u));
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u));
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R13 + 16u));
                uint __t122A = ctx.R0;
                uint __t122B = ctx.R6;
                uint __t122R = (uint)((uint)__t122A + __t122B);
                ctx.N = (int)__t122R < 0;
                ctx.Z = __t122R == 0;
                ctx.C = __t122R < __t122A;
                ctx.V = ((int)(((__t122A ^ __t122R) & (__t122B ^ __t122R))) < 0);
                ctx.R0 = __t122R;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB064 /*@ 0x020DB064 */, true));
                ctx.R14 = (uint)0x020DC131; /* bl FUN_020DB064 */
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DC130);
                Funcs.FUN_020DB064(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DC130)) return;
L_020DC130:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC120 /*@ 0x020DC120 */, 3, true));
                // FUN_020DB070 runs only if sp+8 is set and both words at R7 + 16 and R7 + 32 are
                // nonzero. Any zero skips straight to L_020DC156.
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u));
                uint __t123A = ctx.R0;
                ctx.Z = __t123A == 0;
                if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC156 /*@ 0x020DC156 */, true));
                else {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC120 /*@ 0x020DC120 */, 3, true));
                    ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R7 + 16u));
                    uint __t125A = ctx.R0;
                    ctx.Z = __t125A == 0;
                    if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC156 /*@ 0x020DC156 */, true));
                    else {
                        NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC120 /*@ 0x020DC120 */, 2, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC140 /*@ 0x020DC140 */, 1, true));
                        ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R7 + 32u));
                        uint __t126A = ctx.R0;
                        ctx.Z = __t126A == 0;
                        if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC156 /*@ 0x020DC156 */, true));
                        else {
                            NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC140 /*@ 0x020DC140 */, 10, true));
                            // The word at R7 + 36 is placed at sp+0 as a fifth argument, following
                            // the ARM calling convention of four register arguments and the rest
                            // on the stack. R1, R2 and R3 come from R7 + 16, + 20 and + 32, and R0
                            // is p + 0x5760.
                            ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R7 + 36u));
                            NTRModern.ARM9.Memory.Write32(ctx.R13, (uint)ctx.R0);
                            NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DC184 /*@ 0x020DC184 */));
                            ctx.R0 = (uint)(36170076 /* 0x0227E95C */);
                            ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R7 + 16u));
                            ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u));
                            ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R7 + 20u));
                            ctx.R3 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R7 + 32u));
                            uint __t129A = ctx.R0;
                            uint __t129B = ctx.R6;
                            uint __t129R = (uint)((uint)__t129A + __t129B);
                            ctx.N = (int)__t129R < 0;
                            ctx.Z = __t129R == 0;
                            ctx.C = __t129R < __t129A;
                            ctx.V = ((int)(((__t129A ^ __t129R) & (__t129B ^ __t129R))) < 0);
                            ctx.R0 = __t129R;
                            NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB070 /*@ 0x020DB070 */, true));
                            ctx.R14 = (uint)0x020DC157; /* bl FUN_020DB070 */
                            LibRecomp.ARM9.Recomp.PushActiveCall(0x020DC156);
                            Funcs.FUN_020DB070(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DC156)) return;
                        }
                    }
                }
// Builds a one-bit mask from the entry index and calls FUN_020DB1A0 with R0 = p + 0x5760 and R1 =
// mask. R6 holds 0x0227E95C for the reload that follows the call.
L_020DC156:
                NTRModern.ARM9.Scheduler.Cycles += (long)1 + (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC140 /*@ 0x020DC140 */, 5, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC160 /*@ 0x020DC160 */, 6, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DC184 /*@ 0x020DC184 */));
                ctx.R6 = (uint)(36170076 /* 0x0227E95C */);
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DC188 /*@ 0x020DC188 */));
                ctx.R0 = (uint)(22368u /* 0x5760 */);
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R6 + 4u));
                ctx.R2 = 1u;
                uint __t131A = ctx.R1;
                uint __t131B = ctx.R0;
                uint __t131R = (uint)(__t131A + __t131B);
                ctx.C = __t131R < __t131A;
                ctx.V = ((int)(((__t131A ^ __t131R) & (__t131B ^ __t131R))) < 0);
                ctx.R0 = __t131R;
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R13 + 12u));
                // The shift amount is the low byte of the index. Index 3 gives 1 << 3 = 8. The
                // following 16-bit truncation turns index 16 (0x10000) into 0.
                ctx.R2 = LibRecomp.Shifter.LSL(ctx.R2, (uint)(uint)ctx.R1 & 0xFF);
                ctx.R1 = ctx.R2 << 16;
                uint __t133R = ctx.R1 >> 16;
                ctx.N = (int)__t133R < 0;
                ctx.Z = __t133R == 0;
                ctx.C = (ctx.R1 & 0x8000u) != 0;
                ctx.R1 = __t133R;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB1A0 /*@ 0x020DB1A0 */, true));
                ctx.R14 = (uint)0x020DC16D; /* bl FUN_020DB1A0 */
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DC16C);
                Funcs.FUN_020DB1A0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DC16C)) return;
L_020DC16C:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC160 /*@ 0x020DC160 */, 3, true));
                // When sp+8 is set, the callback at p + 4 is called with R0 = 4 and R1 = the entry
                // address in R4. Otherwise the handler exits with 0.
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u));
                uint __t134A = ctx.R0;
                ctx.Z = __t134A == 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC20E /*@ 0x020DC20E */, true));
                    goto L_020DC20E;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC160 /*@ 0x020DC160 */, 5, true));
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R6 + 4u));
                ctx.R0 = 4u;
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R2 + 4u));
                uint __t136A = (uint)ctx.R4;
                uint __t136B = 0u;
                uint __t136R = (uint)((uint)__t136A + __t136B);
                ctx.N = (int)__t136R < 0;
                ctx.Z = __t136R == 0;
                ctx.C = __t136R < __t136A;
                ctx.V = ((int)(((__t136A ^ __t136R) & (__t136B ^ __t136R))) < 0);
                ctx.R1 = __t136R;
                uint __t137R = (uint)ctx.R2;
                ctx.R14 = (uint)0x020DC17D;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(__t137R, (__t137R & 1u) != 0));
                ctx.R14 = (uint)0x020DC17D;
                LibRecomp.ARM9.Recomp.LookupFunc(__t137R).Invoke(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DC17C)) return;
L_020DC17C:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC160 /*@ 0x020DC160 */, 1, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC20E /*@ 0x020DC20E */, true));
                goto L_020DC20E;
// Handler that passes the low 16 bits of the argument to FUN_020DB1A4, then decides whether to
// reset the byte counter at p + 220 and send code 3 to FUN_020DBDB4. R7 holds 0x5760 for the later
// load from p + 0x5760 + 32.
L_020DC17E:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC160 /*@ 0x020DC160 */, 1, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC180 /*@ 0x020DC180 */, 2, true));
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DC188 /*@ 0x020DC188 */));
                ctx.R7 = (uint)(22368u /* 0x5760 */);
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC19C /*@ 0x020DC19C */, true));
// R1 = argument & 0xFFFF through the shift pair; for example 0x12345 becomes 0x2345. R0 becomes p
// + 0x5760.
L_020DC19C:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC180 /*@ 0x020DC180 */, 2, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC1A0 /*@ 0x020DC1A0 */, 3, true));
                ctx.R1 = ctx.R6 << 16;
                uint __t138A = ctx.R0;
                uint __t138B = ctx.R7;
                uint __t138R = (uint)(__t138A + __t138B);
                ctx.V = ((int)(((__t138A ^ __t138R) & (__t138B ^ __t138R))) < 0);
                ctx.R0 = __t138R;
                uint __t139R = ctx.R1 >> 16;
                ctx.N = (int)__t139R < 0;
                ctx.Z = __t139R == 0;
                ctx.C = (ctx.R1 & 0x8000u) != 0;
                ctx.R1 = __t139R;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB1A4 /*@ 0x020DB1A4 */, true));
                ctx.R14 = (uint)0x020DC1A7; /* bl FUN_020DB1A4 */
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DC1A6);
                Funcs.FUN_020DB1A4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DC1A6)) return;
// FUN_020DC3C4 takes whatever FUN_020DB1A4 left in the registers, and a nonzero result ends the
// handler with 0.
L_020DC1A6:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC1A0 /*@ 0x020DC1A0 */, 2, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC3C4 /*@ 0x020DC3C4 */, true));
                ctx.R14 = (uint)0x020DC1AB; /* bl FUN_020DC3C4 */
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DC1AA);
                Funcs.FUN_020DC3C4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DC1AA)) return;
L_020DC1AA:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC1A0 /*@ 0x020DC1A0 */, 2, true));
                uint __t140A = ctx.R0;
                uint __t140B = 0u;
                uint __t140R = (uint)((uint)__t140A - __t140B);
                ctx.N = (int)__t140R < 0;
                ctx.Z = __t140R == 0;
                ctx.C = __t140A >= __t140B;
                ctx.V = ((int)(((__t140A ^ __t140B) & (__t140A ^ __t140R))) < 0);
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC20E /*@ 0x020DC20E */, true));
                    goto L_020DC20E;
                }
                // FUN_020DC39C returning 3 goes straight to the reset at L_020DC1C8.
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC1A0 /*@ 0x020DC1A0 */, 2, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC39C /*@ 0x020DC39C */, true));
                ctx.R14 = (uint)0x020DC1B3; /* bl FUN_020DC39C */
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DC1B2);
                Funcs.FUN_020DC39C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DC1B2)) return;
L_020DC1B2:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC1A0 /*@ 0x020DC1A0 */, 2, true));
                uint __t141A = ctx.R0;
                uint __t141B = 3u;
                uint __t141R = (uint)((uint)__t141A - __t141B);
                ctx.N = (int)__t141R < 0;
                ctx.Z = __t141R == 0;
                ctx.C = __t141A >= __t141B;
                ctx.V = ((int)(((__t141A ^ __t141B) & (__t141A ^ __t141R))) < 0);
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC1C8 /*@ 0x020DC1C8 */, true));
                    goto L_020DC1C8;
                }
                // A second FUN_020DC39C call, whose result of 1 also leads to the reset.
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC1A0 /*@ 0x020DC1A0 */, 2, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC39C /*@ 0x020DC39C */, true));
                ctx.R14 = (uint)0x020DC1BB; /* bl FUN_020DC39C */
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DC1BA);
                Funcs.FUN_020DC39C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DC1BA)) return;
L_020DC1BA:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC1A0 /*@ 0x020DC1A0 */, 2, true));
                uint __t142R = (uint)((uint)ctx.R0 - 1u);
                ctx.Z = __t142R == 0;
                if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC1C8 /*@ 0x020DC1C8 */, true));
                else {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC1A0 /*@ 0x020DC1A0 */, 1, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC1C0 /*@ 0x020DC1C0 */, 4, true));
                    // If neither status matched, the reset happens only when the word at p +
                    // 0x5760 + 32 is zero. A nonzero word exits with 0.
                    ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                    ctx.R0 = (uint)(ctx.R0 + ctx.R7);
                    ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R0 + 32u));
                    uint __t143A = ctx.R0;
                    ctx.Z = __t143A == 0;
                    if (!ctx.Z) {
                        NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC20E /*@ 0x020DC20E */, true));
                        goto L_020DC20E;
                    }
                }
// Clears the byte counter at p + 220 before code 3 is sent.
L_020DC1C8:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC1C0 /*@ 0x020DC1C0 */, 4, true));
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                ctx.R1 = 0u;
                ctx.R0 = (uint)(ctx.R0 + 220u);
                NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R1);
// Sends code 3 to FUN_020DBDB4 with R0 = p + 288. It is reached by fall-through from the reset and
// by a backward branch from 0x020DC204, which does not clear the counter, hence the event check.
L_020DC1D0:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC1C0 /*@ 0x020DC1C0 */, 5, true));
LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020DC1D0);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020DC1D0);
                ctx.R0 = 18u;
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                ctx.R0 = ctx.R0 << 4;
                uint __t144A = ctx.R1;
                uint __t144B = ctx.R0;
                uint __t144R = (uint)(__t144A + __t144B);
                ctx.C = __t144R < __t144A;
                ctx.V = ((int)(((__t144A ^ __t144R) & (__t144B ^ __t144R))) < 0);
                ctx.R0 = __t144R;
                uint __t145R = 3u;
                ctx.N = (int)__t145R < 0;
                ctx.Z = __t145R == 0;
                ctx.R1 = __t145R;
// The single call to FUN_020DBDB4 for codes 5, 0, 2, 4 and 3. Each route sets R0 = p + 288 and R1
// before branching here, and the method exits right after the call.
L_020DC1DA:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC1C0 /*@ 0x020DC1C0 */, 2, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DBDB4 /*@ 0x020DBDB4 */, true));
                ctx.R14 = (uint)0x020DC1DF; /* bl FUN_020DBDB4 */
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DC1DE);
                Funcs.FUN_020DBDB4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DC1DE)) return;
L_020DC1DE:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC1C0 /*@ 0x020DC1C0 */, 1, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC20E /*@ 0x020DC20E */, true));
                goto L_020DC20E;
// Handler that calls FUN_020DB170 with R0 = p + 0x5760, R1 = the original argument and R2 = p. The
// literal read is charged at 0x020DC214 and supplies the same 0x5760 value.
L_020DC1E0:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC1E0 /*@ 0x020DC1E0 */, 5, true));
                ctx.R2 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DC214 /*@ 0x020DC214 */));
                ctx.R0 = (uint)(22368u /* 0x5760 */);
                uint __t150A = ctx.R2;
                uint __t150B = ctx.R0;
                uint __t150R = (uint)(__t150A + __t150B);
                ctx.N = (int)__t150R < 0;
                ctx.Z = __t150R == 0;
                ctx.C = __t150R < __t150A;
                ctx.V = ((int)(((__t150A ^ __t150R) & (__t150B ^ __t150R))) < 0);
                ctx.R0 = __t150R;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB170 /*@ 0x020DB170 */, true));
                ctx.R14 = (uint)0x020DC1EB; /* bl FUN_020DB170 */
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DC1EA);
                Funcs.FUN_020DB170(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DC1EA)) return;
L_020DC1EA:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC1E0 /*@ 0x020DC1E0 */, 1, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC20E /*@ 0x020DC20E */, true));
                goto L_020DC20E;
// Handler that calls FUN_020DB17C with R0 = p + 0x5760 and R1 = the original argument, then makes
// an indirect call whose result decides whether code 3 is sent.
L_020DC1EC:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC1E0 /*@ 0x020DC1E0 */, 5, true));
                ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020DC214 /*@ 0x020DC214 */));
                ctx.R6 = (uint)(22368u /* 0x5760 */);
                uint __t154A = ctx.R0;
                uint __t154B = ctx.R6;
                uint __t154R = (uint)(__t154A + __t154B);
                ctx.N = (int)__t154R < 0;
                ctx.Z = __t154R == 0;
                ctx.C = __t154R < __t154A;
                ctx.V = ((int)(((__t154A ^ __t154R) & (__t154B ^ __t154R))) < 0);
                ctx.R0 = __t154R;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DB17C /*@ 0x020DB17C */, true));
                ctx.R14 = (uint)0x020DC1F7; /* bl FUN_020DB17C */
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DC1F6);
                Funcs.FUN_020DB17C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DC1F6)) return;
L_020DC1F6:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC1E0 /*@ 0x020DC1E0 */, 5, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC200 /*@ 0x020DC200 */, 2, true));
                // R6 becomes 0x5780. The function address comes from a chain of three loads: the
                // word at p + 0x5780, then the word at offset 12 of that, then the word at offset
                // 32 of that. It is called with R0 = p + 0x5760 and R1 = the function address
                // itself.
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u));
                ctx.R0 = (uint)(ctx.R1 + ctx.R6);
                uint __t157A = ctx.R6;
                uint __t157B = 32u;
                uint __t157R = (uint)(__t157A + __t157B);
                ctx.N = (int)__t157R < 0;
                ctx.Z = __t157R == 0;
                ctx.C = __t157R < __t157A;
                ctx.V = ((int)(((__t157A ^ __t157R) & (__t157B ^ __t157R))) < 0);
                ctx.R6 = __t157R;
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R6));
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R1 + 12u));
                ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Word(ctx.R1 + 32u));
                uint __t158R = (uint)ctx.R1;
                ctx.R14 = (uint)0x020DC205;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(__t158R, (__t158R & 1u) != 0));
                ctx.R14 = (uint)0x020DC205;
                LibRecomp.ARM9.Recomp.LookupFunc(__t158R).Invoke(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DC204)) return;
L_020DC204:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC200 /*@ 0x020DC200 */, 2, true));
                // A nonzero result exits with 0. Zero branches back to L_020DC1D0 and sends code 3
                // without clearing the counter at p + 220.
                uint __t159A = (uint)ctx.R0;
                ctx.Z = __t159A == 0;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC20E /*@ 0x020DC20E */, true));
                    goto L_020DC20E;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC200 /*@ 0x020DC200 */, 1, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x020DC1D0 /*@ 0x020DC1D0 */, true));
                goto L_020DC1D0;
// Reached only from the range check at entry. It calls FUN_02004C7C and falls into the exit with
// R0 = 0.
L_020DC20A:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC200 /*@ 0x020DC200 */, 2, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004C7C /*@ 0x02004C7C */, true));
                ctx.R14 = (uint)0x020DC20F; /* bl FUN_02004C7C */
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020DC20E);
                Funcs.FUN_02004C7C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020DC20E)) return;
// Common exit. R0 takes R5 through a flag-setting add of 0, which is 0 unless the handler at
// 0x020DBF36 loaded its slot. The one extra cycle is part of the charge for this block.
L_020DC20E:
                NTRModern.ARM9.Scheduler.Cycles += (long)1 + (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x020DC200 /*@ 0x020DC200 */, 3, true));
                uint __t160A = ctx.R5;
                uint __t160B = 0u;
                uint __t160R = (uint)(__t160A + __t160B);
                ctx.N = (int)__t160R < 0;
                ctx.Z = __t160R == 0;
                ctx.C = __t160R < __t160A;
                ctx.V = ((int)(((__t160A ^ __t160R) & (__t160B ^ __t160R))) < 0);
                ctx.R0 = __t160R;
                // Releases the 36 bytes of locals and reads back R4 to R7 and the PC from the save
                // area. R13 ends at __ea + 20, the value it had on entry: -20 -36 +36 +20 = 0.
                ctx.R13 += 36u; { uint __ea = ctx.R13; ctx.R4 = NTRModern.ARM9.Memory.Read32(__ea); ctx.R5 = NTRModern.ARM9.Memory.Read32(__ea + 4); ctx.R6 = NTRModern.ARM9.Memory.Read32(__ea + 8); ctx.R7 = NTRModern.ARM9.Memory.Read32(__ea + 12); uint __pc = NTRModern.ARM9.Memory.Read32(__ea + 16); NTRModern.ARM9.Scheduler.Cycles -= (long)(LibRecomp.ARM9.CPUTiming.SequentialSaving(__ea, 5, false)); ctx.R13 = __ea + 20; NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(__pc, (__pc & 1) != 0));
                    // A popped PC equal to the return address is a normal return.
                    if ((__pc & ~1u) == __ra) goto __ret;
                    // A popped PC that lands on one of this method's own labels continues there
                    // instead of returning.
                    switch (__pc & ~1u) {
                        case 0x020DBEB8u: goto L_020DBEB8;
                        case 0x020DBEDCu: goto L_020DBEDC;
                        case 0x020DBF2Au: goto L_020DBF2A;
                        case 0x020DBF36u: goto L_020DBF36;
                        case 0x020DBF4Eu: goto L_020DBF4E;
                        case 0x020DBF54u: goto L_020DBF54;
                        case 0x020DBF56u: goto L_020DBF56;
                        case 0x020DBF64u: goto L_020DBF64;
                        case 0x020DBF82u: goto L_020DBF82;
                        case 0x020DBF84u: goto L_020DBF84;
                        case 0x020DBF8Au: goto L_020DBF8A;
                        case 0x020DBFA6u: goto L_020DBFA6;
                        case 0x020DBFAAu: goto L_020DBFAA;
                        case 0x020DBFBCu: goto L_020DBFBC;
                        case 0x020DBFBEu: goto L_020DBFBE;
                        case 0x020DBFD4u: goto L_020DBFD4;
                        case 0x020DBFFAu: goto L_020DBFFA;
                        case 0x020DBFFCu: goto L_020DBFFC;
                        case 0x020DC010u: goto L_020DC010;
                        case 0x020DC022u: goto L_020DC022;
                        case 0x020DC026u: goto L_020DC026;
                        case 0x020DC046u: goto L_020DC046;
                        case 0x020DC056u: goto L_020DC056;
                        case 0x020DC072u: goto L_020DC072;
                        case 0x020DC080u: goto L_020DC080;
                        case 0x020DC094u: goto L_020DC094;
                        case 0x020DC0A2u: goto L_020DC0A2;
                        case 0x020DC0B2u: goto L_020DC0B2;
                        case 0x020DC0B4u: goto L_020DC0B4;
                        case 0x020DC0E2u: goto L_020DC0E2;
                        case 0x020DC0F0u: goto L_020DC0F0;
                        case 0x020DC106u: goto L_020DC106;
                        case 0x020DC11Eu: goto L_020DC11E;
                        case 0x020DC156u: goto L_020DC156;
                        case 0x020DC17Cu: goto L_020DC17C;
                        case 0x020DC17Eu: goto L_020DC17E;
                        case 0x020DC19Cu: goto L_020DC19C;
                        case 0x020DC1C8u: goto L_020DC1C8;
                        case 0x020DC1D0u: goto L_020DC1D0;
                        case 0x020DC1DAu: goto L_020DC1DA;
                        case 0x020DC1E0u: goto L_020DC1E0;
                        case 0x020DC1ECu: goto L_020DC1EC;
                        case 0x020DC204u: goto L_020DC204;
                        case 0x020DC20Au: goto L_020DC20A;
                        case 0x020DC20Eu: goto L_020DC20E;
                    }
                    // 0x020DBEAA + 0x36E = 0x020DC218. Any other address in that range lies inside
                    // this routine but not on a known label, and raises JumpError naming the exit
                    // at 0x020DC212.
                    if ((__pc & ~1u) - 0x020DBEAAu < 0x36Eu) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020DBEA8", 0x020DC212, __pc);
                    // An address outside the routine is handed to IndirectJump. TailJump then gets
                    // the R14 value from before that jump and this call's return address.
                    uint __rr = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, __pc); LibRecomp.ARM9.Recomp.TailJump(ctx, __rr, __ra);
// Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit, and leaves every other
// CPSR bit as it was.
__ret:              ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__pc & 1u) << 5), 0xFF);
                    return; }
            }
        }
    }
}
