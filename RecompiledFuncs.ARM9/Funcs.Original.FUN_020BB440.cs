/*
 * Takes an object in R0 and keeps it in R4, then writes a fixed word into the object's first word.
 * When the word at offset 0x10 is non-zero, it passes that word to FUN_020BB8A4 and zeroes the
 * field. It then calls FUN_02026178 with a fixed address, passes the object in turn to
 * FUN_020CF3B4 and FUN_0205799C, and returns the object in R0. Resume points sit after each call,
 * and resuming after FUN_020BB8A4 still runs the store of zero.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020BB440(RecompContext ctx) {
            Recomp.NoteEntry(0x020BB440);
            uint __savedTag14 = ctx.R14 & ~(uint)1;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020BB452U)) goto __dispatch_0020BB452;
                if (Recomp.TakePendingResume(0x020BB456U)) goto __dispatch_0020BB456;
                if (Recomp.TakePendingResume(0x020BB45CU)) goto __dispatch_0020BB45C;
                if (Recomp.TakePendingResume(0x020BB462U)) goto __dispatch_0020BB462;
                if (Recomp.TakePendingResume(0x020BB468U)) goto __dispatch_0020BB468;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB440U, 7, true);
            Recomp.NoteBlock(ctx, 0x020BB440);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020BB440);
            uint __oldSp = ctx.R13;
            uint __storeSp = __oldSp - 0x8U;
            Memory.Write32(__storeSp, ctx.R4);
            Memory.Write32(__storeSp + 0x4U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__storeSp, 2, true);
            ctx.R13 = __oldSp - 0x8U;
            // R4 keeps the object across every call, while R0 is reused for each argument.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BB46CU);
            ctx.R0 = 0x0210C14CU;
            // The constant is written into the object's first word before any field is read.
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 0x10U);
            // This compares the field with zero: C is always 1, and Z is 1 only for 0. For
            // example, a field of 0x2000 gives Z = 0 and the call runs.
            uint __lhs_40 = ctx.R0, __rhs_40 = 0; uint __v41 = __lhs_40 - __rhs_40; ctx.N = (int)__v41 < 0; ctx.Z = __v41 == 0U; ctx.C = __lhs_40 >= __rhs_40; ctx.V = (int)((__lhs_40 ^ __rhs_40) & (__lhs_40 ^ __v41)) < 0;
            // A zero field skips both the call and the clearing store.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020BB456U, true); goto __dispatch_0020BB456; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB440U, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BB8A4U, true); 
            ctx.R14 = 0x020BB453U;
            Recomp.PushActiveCall(0x020BB452U);
            // R0 still holds the field value, so that is what FUN_020BB8A4 receives.
            Funcs.FUN_020BB8A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BB452U)) return;
        __dispatch_0020BB452:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB440U, 2, true);
            uint __v51 = 0x0U; ctx.N = (int)__v51 < 0; ctx.Z = __v51 == 0U; ctx.R0 = __v51;
            // Zeroing the field after the call means a later pass finds 0 and skips the call.
            Memory.Write32(ctx.R4 + 0x10U, ctx.R0);
        __dispatch_0020BB456:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB440U, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BB470U);
            // The argument here is a fixed address, not the object.
            ctx.R0 = 0x02195B58U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026178U, true); 
            ctx.R14 = 0x020BB45DU;
            Recomp.PushActiveCall(0x020BB45CU);
            Funcs.FUN_02026178(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BB45CU)) return;
        __dispatch_0020BB45C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB440U, 2, true) + CPUTiming.FetchCycles(0x020BB460U, 1, true);
            uint __lhs_60 = ctx.R4, __rhs_60 = 0;uint __v61 = __lhs_60 + __rhs_60; ctx.N = (int)__v61 < 0; ctx.Z = __v61 == 0U; ctx.C = __v61 < __lhs_60; ctx.V = (int)((__lhs_60 ^ __v61) & (__rhs_60 ^ __v61)) < 0;
            ctx.R0 = __v61;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4U, true); 
            ctx.R14 = 0x020BB463U;
            Recomp.PushActiveCall(0x020BB462U);
            Funcs.FUN_020CF3B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BB462U)) return;
        __dispatch_0020BB462:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB460U, 3, true);
            // R0 is reloaded from R4 because the previous call may have replaced it.
            uint __lhs_70 = ctx.R4, __rhs_70 = 0;uint __v71 = __lhs_70 + __rhs_70; ctx.N = (int)__v71 < 0; ctx.Z = __v71 == 0U; ctx.C = __v71 < __lhs_70; ctx.V = (int)((__lhs_70 ^ __v71) & (__rhs_70 ^ __v71)) < 0;
            ctx.R0 = __v71;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799CU, true); 
            ctx.R14 = 0x020BB469U;
            Recomp.PushActiveCall(0x020BB468U);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BB468U)) return;
        __dispatch_0020BB468:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BB460U, 2, true);
            // R0 = R4 returns the object pointer to the caller.
            uint __lhs_80 = ctx.R4, __rhs_80 = 0;uint __v81 = __lhs_80 + __rhs_80; ctx.N = (int)__v81 < 0; ctx.Z = __v81 == 0U; ctx.C = __v81 < __lhs_80; ctx.V = (int)((__lhs_80 ^ __v81) & (__rhs_80 ^ __v81)) < 0;
            ctx.R0 = __v81;
            uint __sp30 = ctx.R13;
            uint __lsp28 = __sp30;
            ctx.R4 = Memory.Read32(__lsp28);
            uint __d30 = Memory.Read32(__lsp28 + 0x4U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__lsp28, 2, false);
            ctx.R13 = __sp30 + 0x8U;
            // A changed return target of 0x020BB456 re-enters the block that loads the fixed
            // address. Other addresses inside this routine raise JumpError, and outside ones go
            // through IndirectJump and TailJump.
            Scheduler.Cycles += CPUTiming.JumpCycles(__d30, (__d30 & 1) != 0); if ((__d30 & ~(uint)1) != (__savedTag14 & ~(uint)1)) { if ((__d30 & ~(uint)1) == 0x020BB456U) goto __dispatch_0020BB456; if ((__d30 & ~(uint)1) >= 0x020BB442U) if ((__d30 & ~(uint)1) < 0x020BB474U) throw Recomp.JumpError("FUN_020BB440", 0x020BB46AU, __d30); uint __t30 = ctx.R14; Recomp.IndirectJump(ctx, __d30); Recomp.TailJump(ctx, __t30, __savedTag14); }
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | ((__d30 & 0x1U) << 5), 0xFF);
            return;
        }
    }
}
