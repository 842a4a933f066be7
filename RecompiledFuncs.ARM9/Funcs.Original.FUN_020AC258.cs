/*
 * Calls FUN_020A414C twice on a guest pointer passed in R0, first on the address eight bytes past
 * it and then on the pointer itself, and returns that same pointer in R0. R4 holds the argument
 * across both calls; it is pushed on the emulated stack with the return address and restored at
 * exit. Each call has a return label that a pending resume can jump to on entry. After each call
 * the method returns early if an unwind is in progress and not taken there.
 */
using NTRModern.ARM9;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
    // 0x020AC258
    public static void FUN_020AC258(LibRecomp.RecompContext ctx) {
        // The entry return address with bit 0 cleared; the epilogue compares the popped address
        // with it to tell a normal return from a redirected one.
        var vlocal20AC258 = ctx.R14 & 0xFFFFFFFEu;
        Recomp.NoteEntry(0x020AC258);
        if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020AC262)) goto ret_20ac262;
        if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020AC268)) goto ret_20ac268;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC240u,4,true) + CPUTiming.FetchCycles(0x020AC260u,1,true);
        Recomp.NoteBlock(ctx, 0x020AC258);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx,0x020AC258);
        // Pushes R4 at [sp] and the return address at [sp+4]; the epilogue reads both back from
        // the same offsets.
        ctx.R13 = ctx.R13 -8;
        Memory.Write32(ctx.R13,ctx.R4);
        Memory.Write32(ctx.R13 + 4,ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13,2,true);
        ctx.R4 = ctx.R0;
        {
            var __r = (uint)ctx.R0 + 0x00000008u; var __old = (uint)ctx.R0;
            // Carry of the add is set when the sum wraps below the old value, e.g. 0xFFFFFFFC + 8
            // = 4 sets C.
            ctx.C = __r < __old;
            ctx.V = (int)((ctx.R0 ^ __r) & (0x00000008u ^ __r)) < 0;
            ctx.R0 = __r; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu,true);
        ctx.R14 = 0x020AC263;
        Recomp.PushActiveCall(0x020AC262);
        Funcs.FUN_020A414C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC262)) return;
        ret_20ac262:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC260u,3,true);
        {
            var __r = (uint)ctx.R4 + (uint)0; var __old = (uint)ctx.R4;
            ctx.C = __r < __old;
            ctx.V = (int)((ctx.R4 ^ __r) & (0x00000000u ^ __r)) < 0;
            ctx.R0 = __r; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
        }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu,true);
        ctx.R14 = 0x020AC269;
        Recomp.PushActiveCall(0x020AC268);
        Funcs.FUN_020A414C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC268)) return;
        ret_20ac268:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AC260u,2,true);
        {
            var __r = (uint)ctx.R4 + (uint)0; var __old = (uint)ctx.R4;
            ctx.C = __r < __old;
            ctx.V = (int)((ctx.R4 ^ __r) & (0x00000000u ^ __r)) < 0;
            ctx.R0 = __r; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
        }
        var _lc = ctx.R13;
        ctx.R4 = NTRModern.ARM9.Memory.Read32(_lc);
        var _t9 = NTRModern.ARM9.Memory.Read32(_lc + 4);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(_lc,2,false);
        ctx.R13 = ctx.R13 +8;
        Scheduler.Cycles += CPUTiming.JumpCycles(_t9,(_t9 & 1) != 0);
        // A popped address inside this function other than the entry return address throws; any
        // other address becomes an indirect jump followed by a tail jump.
        if ((_t9 & 0xFFFFFFFEu) != vlocal20AC258) {
            if ((_t9 & 0xFFFFFFFEu) is >= 0x020AC25Au and <= 0x020AC26Bu) throw Recomp.JumpError("FUN_020AC258",0x020AC26Au,_t9);
            var __lr20ac258 = ctx.R14;
            Recomp.IndirectJump(ctx, _t9);
            Recomp.TailJump(ctx, __lr20ac258, vlocal20AC258);
        }
        // Copies bit 0 of the return address into CPSR bit 5 (T) and keeps every other CPSR bit.
        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_t9 & 1u) << 5), 255);
    }
    }
}
