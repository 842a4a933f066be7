/*
 * Scans a 17-slot word table at 0x021A5E10 for the first usable slot and then calls FUN_0208DE4C
 * with the first argument and the slot value found. A slot is skipped if it holds 0xFFFFFFFF.
 * Otherwise its value indexes 0xB0-byte records at 0x021A5EE8. The byte at offset 0x44 of that
 * record indexes a halfword table at 0x02107580, and the slot is accepted when that halfword
 * shares a bit with the second argument. If no slot is accepted, the value 0xFFFFFFFE goes to the
 * call instead. The callee's R0 comes back unchanged as the result.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// ARM9 @ 0x0208DED4, size 0x00000054.
            /// </summary>
            public static void FUN_0208DED4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0208DED4);
                // The caller's return address with the Thumb bit cleared. The epilogue compares
                // the popped address against it to tell an ordinary return from a redirected one.
                var savedLR = ctx.R14 & 0xFFFFFFFE;
                // When execution is resuming inside this function rather than entering it, control
                // jumps straight to the matching label and skips the prologue. The stack and
                // registers must therefore already match that point.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0208DEE4)) goto _0208DEE4;
                    if (Recomp.TakePendingResume(0x0208DF0A)) goto _0208DF0A;
                    if (Recomp.TakePendingResume(0x0208DF0C)) goto _0208DF0C;
                    if (Recomp.TakePendingResume(0x0208DF10)) goto _0208DF10;
                    if (Recomp.TakePendingResume(0x0208DF1A)) goto _0208DF1A;
                }
                // Cycles for the block are charged before the event check, so any scheduler event
                // that has come due runs before the body does.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208DEC0, 6, true) + CPUTiming.FetchCycles(0x0208DEE0, 2, true);
                Recomp.NoteBlock(ctx, 0x0208DED4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0208DED4); }
                // The prologue pushes R3 to R7 and LR as six words starting at SP - 24, lowest
                // register at the lowest address, then lowers SP. The epilogue pops them in the
                // same order.
                var t1322746676u = (uint)(ctx.R13);
                var t1322746684u = (uint) (t1322746676u + 0xFFFFFFE8UL);
                Memory.Write32(t1322746684u, (uint) ctx.R3);
                Memory.Write32(t1322746684u + 4, (uint) ctx.R4);
                Memory.Write32(t1322746684u + 8, (uint) ctx.R5);
                Memory.Write32(t1322746684u + 12, (uint) ctx.R6);
                Memory.Write32(t1322746684u + 16, (uint) ctx.R7);
                Memory.Write32(t1322746684u + 20, (uint) ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t1322746684u, 6, true);
                ctx.R13 = (uint) (t1322746676u + 0xFFFFFFE8UL);
                // R3 keeps the second argument as a bit mask and R7 keeps the first argument for
                // the final call. R2 is the slot index, starting at 0.
                ctx.R3 = (uint) ctx.R1;
                ctx.R1 = (uint)(1UL);
                var t2539067u = (uint)(ctx.R1);
                // R1 = ~1 = 0xFFFFFFFE stays as the value passed on if no slot matches. R5 = R1 +
                // 1 = 0xFFFFFFFF is the empty-slot marker.
                ctx.R1 = (uint) ~t2539067u;
                ctx.R7 = (uint) ctx.R0;
                ctx.R2 = (uint)(0x00000000UL);
                var t3539066u = (uint)(ctx.R1);
                var t2545384u = (t3539066u + 1UL);
                ctx.R5 = (uint) t2545384u;
                // Control enters the loop at its bound check. R2 = 0 passes that check, so the
                // body runs at least once.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208DF0C, true); goto _0208DF0C;

            _0208DEE4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208DEE0, 5, true);
                Recomp.NoteBlock(ctx, 0x0208DEE4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0208DEE4); }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208DF1C);
                // Loads word slot R2 at address base + R2 * 4; for example, R2 = 3 reads
                // 0x021A5E1C. A slot equal to R5 goes straight to the index increment.
                ctx.R0 = (uint)(0x021A5E10UL);
                var t14622661u = (uint)(ctx.R2);
                var t24622661u = (uint)(t14622661u << 2);
                ctx.R4 = (uint) t24622661u;
                var t14622668u = (uint)(ctx.R0);
                var t24622668u = (uint) ((int)t14622668u + (int)t24622661u);
                ctx.R0 = Loads.Word(t24622668u);
                var t14516135u = (uint)(ctx.R0);
                var t24622677u = (uint) ((int) t14516135u + (int) (-(int)ctx.R5));
                ctx.Z = t24622677u == 0;
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0208DF0A, true); goto _0208DF0A; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208DEE0, 9, true) + CPUTiming.FetchCycles(0x0208DF00, 3, true);
                // Example: slot value 2 selects the record at 0x021A5EE8 + 2 * 0xB0 = 0x021A6048,
                // so the byte is read from 0x021A608C. If that byte is 5, the halfword is read
                // from 0x02107580 + 10 = 0x0210758A.
                ctx.R4 = (uint)(0x000000B0UL);
                var t1322747060u = (uint)(ctx.R0);
                var t2322747060u = (uint) ((int)ctx.R4 * (int)t1322747060u);
                ctx.R6 = (uint) t2322747060u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208DF20);
                ctx.R4 = (uint)(0x021A5EE8UL);
                var t15547948u = (uint)(ctx.R4);
                var t45547948u = (uint)(ctx.R6);
                var t55547948u = (uint) ((int)t15547948u + (int)t45547948u);
                ctx.R4 = (uint) t55547948u;
                var t25547953u = (uint)(ctx.R4);
                var t35547955u = (uint) (t25547953u + 0x00000044UL);
                ctx.R4 = Memory.Read8(t35547955u);
                var t15422200u = (uint)(ctx.R4);
                var t25422207u = (uint)(t15422200u << 1);
                ctx.R6 = (uint) t25422207u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208DF24);
                ctx.R4 = (uint)(0x02107580UL);
                var t15422214u = (uint)(ctx.R4);
                var t25422214u = (uint) ((int)t15422214u + (int)t25422207u);
                ctx.R4 = Loads.Halfword(t25422214u);
                var t15422192u = (uint)(ctx.R4);
                var t15422182u = (uint)(ctx.R3);
                // The first slot whose halfword ANDs nonzero with the mask wins: its value goes to
                // R1 and the loop exits to the call. A zero result moves on to the next slot.
                var t25422182u = (uint) (t15422192u & t15422182u);
                ctx.Z = t25422182u == 0;
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0208DF0A, true); goto _0208DF0A; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208DF00, 2, true);
                var t15405682u = (uint)(ctx.R0);
                ctx.R1 = (uint) t15405682u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208DF10, true); goto _0208DF10;

            _0208DF0A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208DF00, 1, true);
                // Advances the slot index, both after a rejected slot and after an empty one.
                var t14598892u = (uint)(ctx.R2);
                var t24598899u = (uint) ((int)t14598892u + 1);
                ctx.R2 = (uint) t24598899u;
            _0208DF0C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208DF00, 2, true);
                var t14598897u = (uint)(ctx.R2);
                var t14598893u = (uint)(0x00000011UL);
                // Loops while R2 < 17 as a signed compare (N != V after R2 - 17), so slots 0 to 16
                // are scanned. Once R2 reaches 17, R1 still holds 0xFFFFFFFE.
                var t24598902u = (uint) ((int)t14598897u - (int)t14598893u);
                ctx.N = (int)t24598902u < 0;
                ctx.V = ((int)((t14598897u ^ t14598893u) & (t14598897u ^ t24598902u))) < 0;
                if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0208DEE4, true); goto _0208DEE4; }

            _0208DF10:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208DF00, 5, true);
                // FUN_0208DE4C receives the first argument in R0 and the chosen value in R1, R2
                // and R3.
                var t15405564u = (uint)(ctx.R7);
                ctx.R0 = (uint) t15405564u;
                var t15405558u = (uint)(ctx.R1);
                ctx.R2 = (uint) t15405558u;
                var t25405521u = (uint)(ctx.R1);
                var t15405521u = (uint)(0x00000000UL);
                var t25405523u = (uint) ((int)t25405521u + (int)t15405521u);
                ctx.N = (int)t25405523u < 0;
                ctx.Z = t25405523u == 0;
                ctx.C = t25405523u < t25405521u;
                ctx.V = ((int)((t25405521u ^ t25405523u) & (t15405521u ^ t25405523u))) < 0;
                ctx.R3 = (uint) t25405523u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208DE4C, true);
                // 34135835 is 0x0208DF1B: the label below with bit 0 set for Thumb, matching the
                // address pushed as the active call.
                ctx.R14 = 34135835u;
                Recomp.PushActiveCall(0x0208DF1A);
                Funcs.FUN_0208DE4C(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding and this frame is not the resume target, the function
                // returns at once and leaves its stack frame as it is.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208DF1A)) return;

            _0208DF1A:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0208DF00, 1, true);
                var t34134776u = (uint)(ctx.R13);
                var t34134784u = (uint) t34134776u;
                // The epilogue pops R3 to R7, reads the saved LR into a temporary and raises SP by
                // 24.
                ctx.R3 = Memory.Read32(t34134784u);
                ctx.R4 = Memory.Read32(t34134784u + 4);
                ctx.R5 = Memory.Read32(t34134784u + 8);
                ctx.R6 = Memory.Read32(t34134784u + 12);
                ctx.R7 = Memory.Read32(t34134784u + 16);
                var t27666588u = Memory.Read32(t34134784u + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t34134784u, 6, false);
                ctx.R13 = (uint) (t34134776u + 24);
                // A popped address equal to savedLR is an ordinary return. Any other address is
                // matched against this function's labels first. An address in 0x0208DED6 to
                // 0x0208DF27 that is not a label raises JumpError. Anything else goes through
                // IndirectJump and then TailJump.
                Scheduler.Cycles += CPUTiming.JumpCycles(t27666588u, (t27666588u & 1) != 0); if ((t27666588u & ~(uint)1) != savedLR) {
                if ((t27666588u & ~(uint)1) == 0x0208DEE4) goto _0208DEE4;
                if ((t27666588u & ~(uint)1) == 0x0208DF0A) goto _0208DF0A;
                if ((t27666588u & ~(uint)1) == 0x0208DF0C) goto _0208DF0C;
                if ((t27666588u & ~(uint)1) == 0x0208DF10) goto _0208DF10;
                if ((t27666588u & ~(uint)1) - 0x0208DED6 < 82) throw Recomp.JumpError("FUN_0208DED4", 0x0208DF1A, t27666588u);
                    var newPC = ctx.R14;
                    Recomp.IndirectJump(ctx, t27666588u);
                    Recomp.TailJump(ctx, newPC, savedLR);
                }
                // CPSR bit 5 is the Thumb flag, and here it is copied from bit 0 of the return
                // address.
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (t27666588u & 1) << 5, 0xFF);
            }
        }
    }
}
