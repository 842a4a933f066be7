/*
 * Emulates a short ARM9 guest predicate on a structure at R0. It reads a signed byte at offset 24
 * as an index into a table of signed halfwords at a fixed guest address. It then compares that
 * entry with the signed halfword at offset 26. R0 becomes 1 when the field is at least the table
 * entry and 0 otherwise, and each exit sets the T bit from the return address. A pending resume
 * enters directly at the return-0 block.
 */
using System;
using System.Numerics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
    public static void OV2_FUN_0228314C(RecompContext ctx) {
        Recomp.NoteEntry(36188492);
        var lr = ctx.R14 & 0xFFFFFFFEu;
        if (Recomp.HasPendingResume && Recomp.TakePendingResume(36188514u)) goto RETRY_36188514;
        Scheduler.Cycles += CPUTiming.FetchCycles(36188480u, 9, true);
        Recomp.NoteBlock(ctx, 36188492);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 36188492);
        ctx.R1 = 24;
        ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
        // The index is doubled because table entries are two bytes, e.g. index 3 reads the
        // halfword 6 bytes past the table base.
        ctx.R2 = ctx.R1 << 1;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(36188520);
        ctx.R1 = 36190396;
        ctx.R2 = Loads.SignedHalfword(ctx.R1 + ctx.R2);
        ctx.R1 = 26;
        ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
        {uint __n = ctx.R2; uint __m = ctx.R0; uint __r = __n - __m; ctx.N = ((int)__r) < 0; ctx.Z = __r == 0; ctx.C = __n >= __m; ctx.V = ((__n ^ __m) & (__n ^ __r)) >= (1u << 31);}
        // Branches only when the table entry is strictly greater (not equal and N == V): entry 10
        // with field 9 returns 0, while field 10 sets Z and falls through to return 1.
        if (!ctx.Z && ctx.N == ctx.V) {
            Scheduler.Cycles += CPUTiming.JumpCycles(36188514, true);
            goto RETRY_36188514;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(36188480u, 1, true) + CPUTiming.FetchCycles(36188512u, 1, true);
        ctx.R0 = 1;
        {uint __v = ctx.R0; ctx.N = ((int)__v) < 0; ctx.Z = __v == 0; ctx.R0 = __v;}
        var R14 = ctx.R14;
        Scheduler.Cycles += CPUTiming.JumpCycles(R14, (R14 & 1) != 0);
        // A return address other than the entry one goes to the return-0 block if it is that
        // block's address, throws if it lands elsewhere inside this function, and otherwise runs
        // as an indirect jump followed by a tail jump.
        if ((R14 & 0xFFFFFFFEu) != lr) {
            if ((R14 & 0xFFFFFFFEu) == 0x2283162U) goto RETRY_36188514;
            if ((R14 & 0xFFFFFFFEu) - 0x228314EU <= 0x1D) throw Recomp.JumpError("OV2_FUN_0228314C", 36188512u, R14);
            var R14n = ctx.R14;
            Recomp.IndirectJump(ctx, R14);
            Recomp.TailJump(ctx, R14n, lr);
        }
        ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0b11111111);
        return;
        RETRY_36188514:;
        // Repeats only when R14 is this block's own address; every other case reaches break, after
        // the redirect calls when R14 differs from the entry address.
        while (true) {
            Scheduler.Cycles += CPUTiming.FetchCycles(36188512u, 2, true);
            ctx.R0 = 0;
            {uint __v = ctx.R0; ctx.N = ((int)__v) < 0; ctx.Z = __v == 0; ctx.R0 = __v;}
            var R14n = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(R14n, (R14n & 1) != 0);
            if ((R14n & 0xFFFFFFFEu) != lr) {
                if ((R14n & 0xFFFFFFFEu) == 0x2283162U) continue;
                if ((R14n & 0xFFFFFFFEu) - 0x228314EU <= 0x1D) throw Recomp.JumpError("OV2_FUN_0228314C", 36188516u, R14n);
                var R14nn = ctx.R14;
                Recomp.IndirectJump(ctx, R14n);
                Recomp.TailJump(ctx, R14nn, lr);
            }
            break;
        }
        ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0b11111111);
    }
}}
