/*
 * Calls FUN_020A8BA0 with R0 = 44, keeps its result in R5, passes it on to later calls and returns
 * it in R0. The argument object is kept in R6, and its words at +20, +24 and +36 feed the callees.
 * A 28-byte local frame holds three records at [sp+4], [sp+12] and [sp+20] that are passed by
 * address. A loop calls FUN_020AC474 and then FUN_020A414C on [sp+4] until FUN_020AC474 returns
 * 0xFFFFFFFF, running FUN_020AC33C before each repeat. Afterwards FUN_020A8EC8 runs on the result,
 * and FUN_020A414C runs on the other two records.
 */
using NTRModern.ARM9;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
    // 0x020AC26C
    public static void FUN_020AC26C(LibRecomp.RecompContext ctx) {
        var vlocal20AC26C = ctx.R14 & 0xFFFFFFFEu;
        Recomp.NoteEntry(0x020AC26C);
        // Each address here is a call's return label or the loop head 0x020AC29A; a match jumps
        // straight there and skips the prologue.
        if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020AC27C)) goto ret_20ac27c;
        if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020AC288)) goto ret_20ac288;
        if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020AC29A)) goto ret_20ac29a;
        if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020AC2A4)) goto ret_20ac2a4;
        if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020AC2B8)) goto ret_20ac2b8;
        if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020AC2C0)) goto ret_20ac2c0;
        if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020AC2D0)) goto ret_20ac2d0;
        if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020AC2D6)) goto ret_20ac2d6;
        if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020AC2DC)) goto ret_20ac2dc;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC260u,8,true);
        Recomp.NoteBlock(ctx, 0x020AC26C);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx,0x020AC26C);
        // Saves R4-R7 and the return address in 20 bytes, then reserves 28 bytes for locals; the
        // exit path undoes both in reverse order.
        ctx.R13 = ctx.R13 -20;
        Memory.Write32(ctx.R13,ctx.R4);
        Memory.Write32(ctx.R13 + 4,ctx.R5);
        Memory.Write32(ctx.R13 + 8,ctx.R6);
        Memory.Write32(ctx.R13 + 12,ctx.R7);
        Memory.Write32(ctx.R13 + 16,ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13,5,true);
        ctx.R13 = ctx.R13 -28;
        {
            // Moves the argument into R6; adding zero clears C and V, while N and Z come from the
            // move of 44 below.
            var __r = (uint)ctx.R0 + 0; var __old = (uint)ctx.R0;
            ctx.C = __r < __old;
            ctx.V = (int)((ctx.R0 ^ __r) & (0u ^ __r)) < 0;
            ctx.R6 = __r;
        }
        ctx.R0 = 44;
        ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
        // Reads the argument's words at +36 and +20 before the call; R4 and R7 carry them to
        // FUN_020AC0DC.
        ctx.R4 = Loads.Word(ctx.R6 + 36);
        ctx.R7 = Loads.Word(ctx.R6 + 20);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8BA0u,true);
        ctx.R14 = 0x020AC27D;
        Recomp.PushActiveCall(0x020AC27C);
        Funcs.FUN_020A8BA0(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC27C)) return;
        ret_20ac27c:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC260u,2,true);
        ctx.Z = ctx.R0 == 0;
        ctx.R5 = ctx.R0;
        // A zero result from FUN_020A8BA0 skips FUN_020AC0DC. Otherwise that call gets R0 =
        // result, R1 = word +20 and R2 = word +36.
        if (ctx.Z) Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC288u,true);
        else {
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC280u,4,true);
        ctx.R1 = ctx.R7;
        {
            var __r = (uint)ctx.R4 + (uint)0; var __old = (uint)ctx.R4;
            ctx.C = __r < __old;
            ctx.V = (int)((ctx.R4 ^ __r) & (0x00000000u ^ __r)) < 0;
            ctx.R2 = __r; ctx.N = (int)ctx.R2 < 0; ctx.Z = ctx.R2 == 0;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC0DCu,true);
        ctx.R14 = 0x020AC289;
        Recomp.PushActiveCall(0x020AC288);
        Funcs.FUN_020AC0DC(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC288)) return;
        }
        ret_20ac288:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC280u,9,true);
        // Writes zero to result+24 and builds the records [sp+12] = {0x01000001, 0} and [sp+20] =
        // {0x01000001, 0}. R7 points at the first, and R4 = 0 seeds the loop.
        ctx.R4 = 0;
        Memory.Write32(ctx.R5 + 24,ctx.R4);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AC2E4u);
        ctx.R0 = 16777217;
        Memory.Write32(ctx.R13 + 24,ctx.R4);
        Memory.Write32(ctx.R13 + 20,ctx.R0);
        Memory.Write32(ctx.R13 + 12,ctx.R0);
        Memory.Write32(ctx.R13 + 16,ctx.R4);
        ctx.R7 = ctx.R13 +12;
        // The first pass enters the loop below FUN_020AC33C, so that call runs only before
        // repeats.
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC2A4u,true);
        goto ret_20ac2a4;
        ret_20ac29a:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC280u,3,true) + CPUTiming.FetchCycles(0x020AC2A0u,2,true);
        Recomp.NoteBlock(ctx, 0x020AC29A);
        // Checked once per loop pass, so due events are handled between iterations.
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx,0x020AC29A);
        // FUN_020AC33C gets R0 = result object, R1 = the [sp+20] record and R2 = the [sp+12]
        // record.
        ctx.R0 = ctx.R5;
        ctx.R1 = ctx.R13 +20;
        {
            var __r = (uint)ctx.R7 + (uint)0; var __old = (uint)ctx.R7;
            ctx.C = __r < __old;
            ctx.V = (int)((ctx.R7 ^ __r) & (0x00000000u ^ __r)) < 0;
            ctx.R2 = __r; ctx.N = (int)ctx.R2 < 0; ctx.Z = ctx.R2 == 0;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC33Cu,true);
        ctx.R14 = 0x020AC2A5;
        Recomp.PushActiveCall(0x020AC2A4);
        Funcs.FUN_020AC33C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC2A4)) return;
        ret_20ac2a4:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC2A0u,10,true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AC2E8u);
        // Builds the [sp+4] record as {0x05000002, R4}. R4 is 0 on the first pass and the previous
        // FUN_020AC474 result on later passes.
        ctx.R0 = 83886082;
        Memory.Write32(ctx.R13 + 8,ctx.R4);
        Memory.Write32(ctx.R13 + 4,ctx.R0);
        {
            var __r = (uint)ctx.R6 + 0x00000000u; var __old = (uint)ctx.R6;
            ctx.C = __r < __old;
            ctx.V = (int)((ctx.R6 ^ __r) & (0x00000000u ^ __r)) < 0;
            ctx.R0 = __r;
        }
        // FUN_020AC474 takes R0 = argument, R1 = 1, R2 = [sp+4] record and R3 = [sp+20] record,
        // and the word at [sp] holds the [sp+12] pointer.
        ctx.R1 = 1;
        ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0;
        ctx.R2 = ctx.R13 +4;
        ctx.R3 = ctx.R13 +20;
        Memory.Write32(ctx.R13,ctx.R7);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC474u,true);
        ctx.R14 = 0x020AC2B9;
        Recomp.PushActiveCall(0x020AC2B8);
        Funcs.FUN_020AC474(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC2B8)) return;
        ret_20ac2b8:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC2A0u,4,true);
        {
            // The result is kept in R4 so it survives the FUN_020A414C call on the [sp+4] record
            // and can be tested afterwards.
            var __r = (uint)ctx.R0 + (uint)0; var __old = (uint)ctx.R0;
            ctx.C = __r < __old;
            ctx.V = (int)((ctx.R0 ^ __r) & (0x00000000u ^ __r)) < 0;
            ctx.R4 = __r; ctx.N = (int)ctx.R4 < 0; ctx.Z = ctx.R4 == 0;
        }
        ctx.R0 = ctx.R13 +4;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu,true);
        ctx.R14 = 0x020AC2C1;
        Recomp.PushActiveCall(0x020AC2C0);
        Funcs.FUN_020A414C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC2C0)) return;
        ret_20ac2c0:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC2C0u,4,true);
        // R0 = ~0 = 0xFFFFFFFF, and only Z is set from R4 - R0, so the loop repeats until
        // FUN_020AC474 returns 0xFFFFFFFF; e.g. R4 = 3 leaves Z clear and jumps back to
        // 0x020AC29A.
        ctx.R0 = 0;
        ctx.R0 = ~ctx.R0;
        ctx.Z = (int)(ctx.R4 - ctx.R0) == 0;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC29Au,true);
            goto ret_20ac29a;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC2C0u,4,true);
        // After the loop, FUN_020A8EC8 gets R0 = result object and R1 = the argument's word at
        // +24.
        ctx.R1 = Loads.Word(ctx.R6 + 24);
        {
            var __r = (uint)ctx.R5 + (uint)0; var __old = (uint)ctx.R5;
            ctx.C = __r < __old;
            ctx.V = (int)((ctx.R5 ^ __r) & (0x00000000u ^ __r)) < 0;
            ctx.R0 = __r; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8EC8u,true);
        ctx.R14 = 0x020AC2D1;
        Recomp.PushActiveCall(0x020AC2D0);
        Funcs.FUN_020A8EC8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC2D0)) return;
        ret_20ac2d0:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC2C0u,3,true);
        {
            // FUN_020A414C is called on the [sp+12] record and then on the [sp+20] record.
            var __r = (uint)ctx.R7 + (uint)0; var __old = (uint)ctx.R7;
            ctx.C = __r < __old;
            ctx.V = (int)((ctx.R7 ^ __r) & (0x00000000u ^ __r)) < 0;
            ctx.R0 = __r; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu,true);
        ctx.R14 = 0x020AC2D7;
        Recomp.PushActiveCall(0x020AC2D6);
        Funcs.FUN_020A414C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC2D6)) return;
        ret_20ac2d6:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC2C0u,3,true);
        ctx.R0 = ctx.R13 +20;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu,true);
        ctx.R14 = 0x020AC2DD;
        Recomp.PushActiveCall(0x020AC2DC);
        Funcs.FUN_020A414C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC2DC)) return;
        ret_20ac2dc:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AC2C0u,2,true) + CPUTiming.FetchCycles(0x020AC2E0u,1,true);
        {
            // Returns the FUN_020A8BA0 result in R0, zero included.
            var __r = (uint)ctx.R5 + (uint)0; var __old = (uint)ctx.R5;
            ctx.C = __r < __old;
            ctx.V = (int)((ctx.R5 ^ __r) & (0x00000000u ^ __r)) < 0;
            ctx.R0 = __r; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
        }
        // Drops the 28 bytes of locals first, so the saved registers are read back from the
        // addresses they were pushed to.
        ctx.R13 = ctx.R13 +28;
        var _lc = ctx.R13;
        ctx.R4 = NTRModern.ARM9.Memory.Read32(_lc);
        ctx.R5 = NTRModern.ARM9.Memory.Read32(_lc + 4);
        ctx.R6 = NTRModern.ARM9.Memory.Read32(_lc + 8);
        ctx.R7 = NTRModern.ARM9.Memory.Read32(_lc + 12);
        var _t9 = NTRModern.ARM9.Memory.Read32(_lc + 16);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_lc,5,false);
        ctx.R13 = ctx.R13 +20;
        Scheduler.Cycles += CPUTiming.JumpCycles(_t9,(_t9 & 1) != 0);
        // A popped address other than the entry return address jumps to a matching local label.
        // Otherwise it throws if it lies elsewhere in this function, or becomes an indirect jump
        // followed by a tail jump.
        if ((_t9 & 0xFFFFFFFEu) != vlocal20AC26C) {
            switch (_t9 & 0xFFFFFFFEu) {
                case 0x020AC288: goto ret_20ac288;
                case 0x020AC29A: goto ret_20ac29a;
                case 0x020AC2A4: goto ret_20ac2a4;
            }
            if ((_t9 & 0xFFFFFFFEu) is >= 0x020AC26Eu and <= 0x020AC2EBu) throw Recomp.JumpError("FUN_020AC26C",0x020AC2E0u,_t9);
            var __lr20ac26c = ctx.R14;
            Recomp.IndirectJump(ctx, _t9);
            Recomp.TailJump(ctx, __lr20ac26c, vlocal20AC26C);
        }
        // Bit 0 of the popped address sets Thumb state through CPSR bit 5, as at the end of
        // FUN_020AC258.
        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_t9 & 1u) << 5), 255);
    }
    }
}
