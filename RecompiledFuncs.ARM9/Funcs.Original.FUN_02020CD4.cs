/*
 * Runs a guest routine that gets a pointer from FUN_02020658 using the incoming R0–R3 and returns
 * 3 when that pointer is zero. Otherwise it loads the word the pointer addresses. When bit 3 of
 * the incoming R1 is set it calls FUN_02020EEC with the incoming R2 and R3 as further arguments
 * and returns 7 if that gives zero; when the bit is clear it calls FUN_02020918 instead. The
 * resulting R0 is stored through the caller's stack argument when that argument is nonzero, and
 * the routine returns 0. A 16-byte frame of R4–R6 and R14 is pushed on entry and popped by each of
 * the three exits.
 */
namespace RecompiledFuncs.ARM9;

using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// FUN_02020cd4
        /// </summary>
        /// <param name="ctx">The recompiler context</param>
        public static void FUN_02020CD4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02020CD4);
            // _res holds the entry return address without its Thumb bit; each exit compares the
            // popped address with it to detect a redirected return.
            uint _res = ctx.R14 & (~1u);
            // A pending resume jumps to the matching call-return label and bypasses the prologue;
            // labels are tried in address order, and a miss falls through to normal entry.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02020CE0)) { goto L_02020CE0; }
                if (Recomp.TakePendingResume(0x02020CE8)) { goto L_02020CE8; }
                if (Recomp.TakePendingResume(0x02020CF8)) { goto L_02020CF8; }
                if (Recomp.TakePendingResume(0x02020D00)) { goto L_02020D00; }
                if (Recomp.TakePendingResume(0x02020D04)) { goto L_02020D04; }
                if (Recomp.TakePendingResume(0x02020D0C)) { goto L_02020D0C; }
            }
            // Charges entry fetch cycles and services due scheduler events before anything is
            // pushed.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020CC0, 6, true);
            Recomp.NoteBlock(ctx, 0x02020CD4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02020CD4); }
            // Pushes R4, R5, R6 and R14 into 16 bytes below SP, with R4 lowest; the exits read the
            // same offsets 0–12, and this 16-byte size also fixes where the caller's stack
            // argument is read later.
            uint entrySp = (uint)(ctx.R13);
            uint pushBase = (uint)(entrySp - 16);
            Memory.Write32(pushBase, (uint)ctx.R4);
            Memory.Write32(pushBase + 4, (uint)ctx.R5);
            Memory.Write32(pushBase + 8, (uint)ctx.R6);
            Memory.Write32(pushBase + 12, (uint)ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 4, true);
            ctx.R13 = (uint)(entrySp - 16);
            // Keeps R1 in R5, R2 in R4 and R3 in R6 across the call; the add-with-zero copy of R3
            // sets N and Z and always leaves C and V false.
            ctx.R5 = ctx.R1;
            ctx.R4 = ctx.R2;
            uint r3Value = (uint)(ctx.R3);
            uint r3Addend = 0;
            var r6Sum = r3Value + r3Addend;
            ctx.N = (int)r6Sum < 0;
            ctx.Z = r6Sum == 0;
            ctx.C = r6Sum < r3Value;
            ctx.V = (int)((r3Value ^ r6Sum) & (r3Addend ^ r6Sum)) < 0;
            ctx.R6 = r6Sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020658, true);
            // Return label carries bit 0 as the Thumb marker; if the runtime is unwinding and
            // TryResumeAt refuses this label, the method returns at once.
            ctx.R14 = 0x02020CE0 | 1u;
            Recomp.PushActiveCall(0x02020CE0);
            Funcs.FUN_02020658(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020CE0)) { return; }
            L_02020CE0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020CE0, 2, true);
            // A zero pointer from FUN_02020658 exits with code 3. Any other value continues at
            // L_02020CE8 with the pointer still in R0, because nothing copies it to another
            // register.
            uint handleValue = (uint)(ctx.R0);
            uint handleZero = 0;
            var handleDiff = handleValue - handleZero;
            ctx.Z = handleDiff == 0;
            ctx.C = handleValue >= handleZero;
            ctx.V = (int)((handleValue ^ handleZero) & (handleValue ^ handleDiff)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020CE8, true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02020CE0, 2, true);
                uint code3 = 3;
                ctx.N = (int)code3 < 0;
                ctx.Z = code3 == 0;
                ctx.R0 = code3;
                // Pops R4–R6 from offsets 0–8 and the return address from offset 12, then restores
                // SP by 16.
                uint sp3 = (uint)(ctx.R13);
                uint frame3 = (uint)(sp3);
                ctx.R4 = Memory.Read32(frame3);
                ctx.R5 = Memory.Read32(frame3 + 4);
                ctx.R6 = Memory.Read32(frame3 + 8);
                uint ret3 = Memory.Read32(frame3 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame3, 4, false);
                ctx.R13 = (uint)(sp3 + 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(ret3, (ret3 & 1u) != 0u);
                // For a redirected return, this method's labels are jumped to directly, other
                // addresses in the unsigned range 0x02020CD6 to 0x02020D0F throw JumpError, and
                // anything else goes through IndirectJump and TailJump. For example 0x02020D10
                // gives a difference of exactly 0x3A, which is not below 0x3A, so it is taken
                // indirectly.
                if ((ret3 & (~1u)) != _res)
                {
                    uint target = ret3 & (~1u);
                    switch (target)
                    {
                        case 0x02020CE8: goto L_02020CE8;
                        case 0x02020D00: goto L_02020D00;
                        case 0x02020D04: goto L_02020D04;
                        case 0x02020D0C: goto L_02020D0C;
                    }
                    if ((target - 0x02020CD6) < 0x3A)
                    {
                        throw Recomp.JumpError("FUN_02020CD4", 0x02020CE6, ret3);
                    }
                    else
                    {
                        uint lr = ctx.R14;
                        Recomp.IndirectJump(ctx, ret3);
                        Recomp.TailJump(ctx, lr, _res);
                    }
                }
                // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (ret3 & 0x00000001u) << 5, 0xFF);
                return;
            }
            L_02020CE8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020CE0, 4, true);
            // Tests bit 3 of the incoming R1 with mask 8 and replaces R0 with the word it points
            // to. With R1 = 0x0C the bit is set and FUN_02020EEC runs; with R1 = 4 control goes to
            // FUN_02020918.
            ctx.R1 = 8;
            var flagBits = ctx.R1 & ctx.R5;
            ctx.N = (int)flagBits < 0;
            ctx.Z = flagBits == 0;
            ctx.R0 = Loads.Word(ctx.R0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020D00, true);
                goto L_02020D00;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020CE0, 4, true);
            // FUN_02020EEC gets the loaded word in R0, the incoming R2 in R1 and the incoming R3
            // in R2; a nonzero result goes to the output store, and zero exits with code 7.
            ctx.R1 = ctx.R4;
            uint argValue = (uint)(ctx.R6);
            uint argAddend = 0;
            var r2Sum = argValue + argAddend;
            ctx.N = (int)r2Sum < 0;
            ctx.Z = r2Sum == 0;
            ctx.C = r2Sum < argValue;
            ctx.V = (int)((argValue ^ r2Sum) & (argAddend ^ r2Sum)) < 0;
            ctx.R2 = r2Sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020EEC, true);
            ctx.R14 = 0x02020CF8 | 1u;
            Recomp.PushActiveCall(0x02020CF8);
            Funcs.FUN_02020EEC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020CF8)) { return; }
            L_02020CF8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020CE0, 2, true);
            uint checkResult = (uint)(ctx.R0);
            uint checkZero = 0;
            var checkDiff = checkResult - checkZero;
            ctx.Z = checkDiff == 0;
            ctx.C = checkResult >= checkZero;
            ctx.V = (int)((checkResult ^ checkZero) & (checkResult ^ checkDiff)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020D04, true);
                goto L_02020D04;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02020CE0, 2, true);
            uint code7 = 7;
            ctx.N = (int)code7 < 0;
            ctx.Z = code7 == 0;
            ctx.R0 = code7;
            uint sp7 = (uint)(ctx.R13);
            uint frame7 = (uint)(sp7);
            ctx.R4 = Memory.Read32(frame7);
            ctx.R5 = Memory.Read32(frame7 + 4);
            ctx.R6 = Memory.Read32(frame7 + 8);
            uint ret7 = Memory.Read32(frame7 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame7, 4, false);
            ctx.R13 = (uint)(sp7 + 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(ret7, (ret7 & 1u) != 0u);
            // Same dispatch as the code-3 exit, reporting 0x02020CFE.
            if ((ret7 & (~1u)) != _res)
            {
                uint target = ret7 & (~1u);
                switch (target)
                {
                    case 0x02020CE8: goto L_02020CE8;
                    case 0x02020D00: goto L_02020D00;
                    case 0x02020D04: goto L_02020D04;
                    case 0x02020D0C: goto L_02020D0C;
                }
                if ((target - 0x02020CD6) < 0x3A)
                {
                    throw Recomp.JumpError("FUN_02020CD4", 0x02020CFE, ret7);
                }
                else
                {
                    uint lr = ctx.R14;
                    Recomp.IndirectJump(ctx, ret7);
                    Recomp.TailJump(ctx, lr, _res);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (ret7 & 0x00000001u) << 5, 0xFF);
            return;
            L_02020D00:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020D00, 2, true);
            // Path taken when bit 3 is clear: FUN_02020918 is called with the loaded word in R0,
            // and its R0 result feeds the output store.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020918, true);
            ctx.R14 = 0x02020D04 | 1u;
            Recomp.PushActiveCall(0x02020D04);
            Funcs.FUN_02020918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020D04)) { return; }
            L_02020D04:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020D00, 3, true);
            // SP + 16 is the entry SP, so this reads the caller's first stack argument. A nonzero
            // value is used as an address that receives R0, and zero skips the store.
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            uint outPtr = (uint)(ctx.R1);
            uint outZero = 0;
            var outDiff = outPtr - outZero;
            ctx.Z = outDiff == 0;
            ctx.C = outPtr >= outZero;
            ctx.V = (int)((outPtr ^ outZero) & (outPtr ^ outDiff)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020D0C, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02020D00, 1, true);
                Memory.Write32(ctx.R1, (uint)(ctx.R0));
            }
            L_02020D0C:;
            // Both success paths end here with R0 set to 0, so any stored value is not also
            // returned in a register.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02020D00, 2, true);
            uint code0 = 0;
            ctx.N = (int)code0 < 0;
            ctx.Z = code0 == 0;
            ctx.R0 = code0;
            uint sp0 = (uint)(ctx.R13);
            uint frame0 = (uint)(sp0);
            ctx.R4 = Memory.Read32(frame0);
            ctx.R5 = Memory.Read32(frame0 + 4);
            ctx.R6 = Memory.Read32(frame0 + 8);
            uint ret0 = Memory.Read32(frame0 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame0, 4, false);
            ctx.R13 = (uint)(sp0 + 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(ret0, (ret0 & 1u) != 0u);
            // Dispatch identical to the other exits, reporting 0x02020D0E.
            if ((ret0 & (~1u)) != _res)
            {
                uint target = ret0 & (~1u);
                switch (target)
                {
                    case 0x02020CE8: goto L_02020CE8;
                    case 0x02020D00: goto L_02020D00;
                    case 0x02020D04: goto L_02020D04;
                    case 0x02020D0C: goto L_02020D0C;
                }
                if ((target - 0x02020CD6) < 0x3A)
                {
                    throw Recomp.JumpError("FUN_02020CD4", 0x02020D0E, ret0);
                }
                else
                {
                    uint lr = ctx.R14;
                    Recomp.IndirectJump(ctx, ret0);
                    Recomp.TailJump(ctx, lr, _res);
                }
            }
            // Copies bit 0 of the return address into CPSR bit 5 before returning.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (ret0 & 0x00000001u) << 5, 0xFF);
        }
    }
}
