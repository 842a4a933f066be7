/*
 * Runs one guest routine that saves R3 and the return link on the guest stack, calls FUN_0202489C
 * with R0 set to a fixed address, then stores zero at offset 0x60 from a second fixed address. It
 * then pops both words and returns through the popped link, setting the CPSR state bit from its
 * low bit. Every step adds its timing to Scheduler.Cycles. A pending resume at 0x20B474C skips
 * straight to the store.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

#pragma warning disable CS0219, CS0164, CS0162

namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020B4744(RecompContext ctx) {
            Recomp.NoteEntry( 0x20B4744);
            // The low bit is cleared so the comparison against the popped link ignores the Thumb
            // marker.
            uint returnAddress = ctx.R14 & ~1u;
            // When resuming at 20B474C, the prologue and the call have already run.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume( 0x20B474C))) {
                Scheduler.Cycles += CPUTiming.FetchCycles( 0x20B4740, 4, true);
                Recomp.NoteBlock(ctx,  0x20B4744);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx,  0x20B4744);
                uint __recomp_sp = ctx.R13;
                // R3 goes to sp-8 and the link to sp-4, the same order the pop reads them back.
                uint __recomp_addr = __recomp_sp - 8;
                Memory.Write32(__recomp_addr, ctx.R3);
                Memory.Write32(__recomp_addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__recomp_addr, 2, true);
                ctx.R13 = __recomp_sp - 8;
                Scheduler.Cycles += CPUTiming.ReadWordCycles( 0x20B4754);  // literal load
                ctx.R0 = 0x21A802C;
                Scheduler.Cycles += CPUTiming.JumpCycles( 0x202489C, true);
                // The set low bit marks a Thumb return to 0x20B474C, the address the resume check
                // uses.
                ctx.R14 =  0x20B474D;
                Recomp.PushActiveCall(0x20B474C);
                FUN_0202489C(ctx);
                Recomp.PopActiveCall();
                // While unwinding, the rest runs only if resuming here is accepted.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B474C)) return;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles( 0x20B4740, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles( 0x20B4758);  // literal load
            ctx.R0 = 0x21A80C8;
            ctx.R1 = 0;
            // With R1 zero, N ends false and Z true.
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Memory.Write32(ctx.R0 + 0x60, ctx.R1);
            uint __recomp_sp2 = ctx.R13;
            uint __recomp_addr2 = __recomp_sp2;
            ctx.R3 = Memory.Read32(__recomp_addr2);
            uint __recomp_loaded = Memory.Read32(__recomp_addr2 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__recomp_addr2, 2, false);
            ctx.R13 = __recomp_sp2 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(__recomp_loaded, (__recomp_loaded & 1) != 0);
            // A changed link landing inside this routine's own range throws. Any other target is
            // reached by an indirect jump and then a tail jump.
            if ((__recomp_loaded & ~1u) != returnAddress) {
                if (0x20B4746 <= (__recomp_loaded & ~1u) && (__recomp_loaded & ~1u) <= 0x20B475A) throw Recomp.JumpError("FUN_020B4744",  0x20B4752, __recomp_loaded);
                uint __recomp_savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, __recomp_loaded);
                Recomp.TailJump(ctx, __recomp_savedLr, returnAddress);
            }
            {ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__recomp_loaded & 0x1) << 5), 0xFF); return;
            }
        }
    }
}
