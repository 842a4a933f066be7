/*
 * Runs an emulated Thumb routine that saves R4 and the return address, keeps its R0 argument in
 * R4, and calls FUN_020A532C. The result and the argument are each stored twice in a 16-byte stack
 * buffer, which is passed to FUN_02032D04 with R1 = 0. That call's result is cut to 16 bits and
 * ANDed with the halfword at 0x0212919A. FUN_020A4490 then gets the argument in R0, the masked
 * value in R1, the halfword in R2 and the unmasked result in R3, and the routine returns 1.
 */
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;

using LibRecomp; using LibRecomp.ARM9; using NTRModern.ARM9; using static RecompiledFuncs.ARM9.Funcs;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02057500(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02057500);
            uint callerAddr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
            if (Recomp.TakePendingResume(0x0205750A)) goto L_0205750A;
            if (Recomp.TakePendingResume(0x0205751C)) goto L_0205751C;
            if (Recomp.TakePendingResume(0x02057532)) goto L_02057532;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057500, 5, true);
            Recomp.NoteBlock(ctx, 0x02057500);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02057500);
            uint V57500 = ctx.R13;
            uint V57508 = V57500 - 0x8;
            Memory.Write32(V57508, ctx.R4);
            Memory.Write32(V57508 + 0x4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(V57508, 2, true);
            ctx.R13 = V57500 - 0x8;
            // The stack frame is 0x18 bytes: 8 bytes for the saved registers plus 16 for the
            // buffer.
            ctx.R13 = ctx.R13 - 0x10;
            uint V5750C = ctx.R0;
            uint V57510 = 0x0;
            uint V57514 = V5750C + V57510;
            ctx.N = (int)(V57514) < 0; ctx.Z = V57514 == 0; ctx.C = V57514 < V5750C; ctx.V = (int)(((V5750C ^ V57514) & (V57510 ^ V57514))) < 0;
            ctx.R4 = V57514;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            ctx.R14 = 0x0205750B;
            Recomp.PushActiveCall(0x0205750A);
            FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205750A)) return;
            L_0205750A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057500, 9, true);
            ctx.R1 = ctx.R13;
            // Once the stores below are done, [sp] and [sp+8] hold the FUN_020A532C result, and
            // [sp+4] and [sp+C] hold the argument.
            Memory.Write32(ctx.R13 + 0x8, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            uint V57528 = ctx.R1;
            uint V5752C = 0x0;
            uint V57530 = V57528 + V5752C;
            ctx.C = V57530 < V57528; ctx.V = (int)(((V57528 ^ V57530) & (V5752C ^ V57530))) < 0;
            ctx.R0 = V57530;
            uint V57534 = 0x0;
            ctx.N = (int)(V57534) < 0; ctx.Z = V57534 == 0;
            ctx.R1 = V57534;
            Memory.Write32(ctx.R13 + 0xC, ctx.R4);
            Memory.Write32(ctx.R13 + 0x4, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x0205751D;
            Recomp.PushActiveCall(0x0205751C);
            FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205751C)) return;
            L_0205751C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02057500, 2, true) + CPUTiming.FetchCycles(0x02057520, 9, true);
            // This charge covers loading the constant 0x0212919A from the word at 0x02057538, and
            // the code then reads a halfword from that address.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02057538);
            ctx.R1 = 0x0212919A;
            uint V57548 = ctx.R0;
            uint V5754C = 0x0;
            uint V57550 = V57548 + V5754C;
            ctx.V = (int)(((V57548 ^ V57550) & (V5754C ^ V57550))) < 0;
            ctx.R3 = V57550;
            ctx.R2 = Loads.Halfword(ctx.R1);
            // Shifting left and then right by 16 keeps only the low halfword of the result before
            // the AND. For example, a result of 0x12345678 with a halfword of 0x00FF gives 0x5678
            // & 0x00FF = 0x0078 in R1.
            ctx.R1 = ctx.R3 << 16;
            ctx.R1 = ctx.R1 >> 16;
            ctx.R1 = ctx.R1 & ctx.R2;
            ctx.R1 = ctx.R1 << 16;
            // The argument is reloaded from [sp+4] instead of being taken from R4.
            ctx.R0 = Loads.Word(ctx.R13 + 0x4);
            uint V5755C = ctx.R1 >> 16;
            // The carry comes from bit 15 of the left-shifted value, whose low half is zero, so C
            // ends up clear.
            ctx.N = (int)(V5755C) < 0; ctx.Z = V5755C == 0; ctx.C = (ctx.R1 & (1u << 15)) != 0;
            ctx.R1 = V5755C;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true);
            ctx.R14 = 0x02057533;
            Recomp.PushActiveCall(0x02057532);
            FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02057532)) return;
            L_02057532:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02057520, 3, true);
            uint V57568 = 0x1;
            ctx.N = (int)(V57568) < 0; ctx.Z = V57568 == 0;
            // R0 = 1 is the return value. The 16-byte buffer is then released before R4 and the
            // return word are popped.
            ctx.R0 = V57568;
            ctx.R13 = ctx.R13 + 0x10;
            uint V57570 = ctx.R13;
            uint V57570_addr = V57570;
            ctx.R4 = Memory.Read32(V57570_addr);
            uint ret = Memory.Read32(V57570_addr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(V57570_addr, 2, false);
            ctx.R13 = V57570 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1) != 0);
            if ((ret & ~1u) != callerAddr)
            {
                // Addresses from 0x02057502 up to 0x0205753C lie inside this routine, which has no
                // jump labels for them, so they throw. Other mismatches go through IndirectJump
                // and then TailJump.
                if ((ret & ~1u) - 0x02057502 < 58)
                    throw Recomp.JumpError("FUN_02057500", 0x02057536, ret);
                uint V8 = ctx.R14;
                Recomp.IndirectJump(ctx, ret);
                Recomp.TailJump(ctx, V8, callerAddr);
            }
            
            // Thumb state after the return follows bit 0 of the popped word.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ret & 1) << 5, 0xFF);
        }
    }
}
