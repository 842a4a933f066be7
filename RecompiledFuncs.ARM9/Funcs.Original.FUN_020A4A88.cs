/*
 * Passes the index in R1 from the record at R0 to one of two calls: a negative index goes to
 * FUN_020B0028 unchanged. Otherwise the index is first rebased by the record's word at offset 40,
 * minus one, and passed to FUN_020B0034. The two words at the address the chosen call returns are
 * copied into a 16-byte local area. When the first word equals the constant that FUN_020A4A48
 * stores, four chained calls share that local area and R0 returns 0. Otherwise FUN_020A5B64 is
 * called with the record and a constant, and its R0 is returned.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using Mem = NTRModern.ARM9.Memory;
using Sched = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Entry: 0x020A4A88, IsLeaf: False
        public static void FUN_020A4A88(RecompContext ctx)
        {
            NoteEntry(34228872u);
            // rb is the caller's return address without the Thumb bit, and the epilogue uses it to
            // spot a plain return.
            uint rb = ctx.R14 & 4294967294u;
            // Each pending-resume address is a call's return point or a branch target. The jump
            // lands on the matching code without rerunning the prologue.
            if (HasPendingResume)
                if (TakePendingResume(34228894u)) goto label_0x020A4AB0;
                else if (TakePendingResume(34228896u)) goto label_0x020A4AAC;
                else if (TakePendingResume(34228900u)) goto label_0x020A4AB4;
                else if (TakePendingResume(34228928u)) goto label_0x020A4AD4;
                else if (TakePendingResume(34228938u)) goto label_0x020A4AE8;
                else if (TakePendingResume(34228948u)) goto label_0x020A4AF8;
                else if (TakePendingResume(34228954u)) goto label_0x020A4AFC;
                else if (TakePendingResume(34228958u)) goto label_0x020A4B3C;
                else if (TakePendingResume(34228966u)) goto label_0x020A4B40;
            Sched.Cycles += FetchCycles(34228864u, 6, true);
            NoteBlock(ctx, 34228872u);
            if (Sched.Cycles >= Sched.NextEvent)
                HandleEvents(ctx, 34228872u);
            uint r13_0 = ctx.R13;
            uint rd = r13_0 - 16u;
            // This saves R3, R4, R5 and the return address as one 16-byte block, with R3 at the
            // lowest address.
            Mem.Write32(rd, ctx.R3);
            Mem.Write32(rd + 4u, ctx.R4);
            Mem.Write32(rd + 8u, ctx.R5);
            Mem.Write32(rd + 12u, ctx.R14);
            Sched.Cycles -= SequentialSaving(rd, 4, true);
            ctx.R13 = r13_0 - 16u;
            // This reserves 16 more bytes of locals below the saved registers. The epilogue
            // releases them before popping.
            ctx.R13 -= 16u;
            // R5 keeps the record pointer across the calls below, and R4 keeps the caller's third
            // argument.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R2;
            uint ri = ctx.R1;
            uint re = 0u;
            uint rg = ri - re;
            ctx.N = (int)rg < 0;
            ctx.Z = rg == 0u;
            ctx.C = ri >= re;
            ctx.V = (int)((ri ^ re) & (ri ^ rg)) < 0;
            // N != V after comparing with 0 is the signed less-than test. A negative R1 such as
            // 0xFFFFFFFF goes to the second call with R1 unchanged, while zero and positive values
            // take the first call.
            if (ctx.N != ctx.V)
            {
                Sched.Cycles += JumpCycles(34228896u, true);
                goto label_0x020A4AAC;
            }
            Sched.Cycles += FetchCycles(34228864u, 5, true);
            ctx.R2 = Word(ctx.R5 + 40u);
            // The index is rebased as R1 = R1 + word at record+40 - 1. For example, R1 = 3 with 10
            // at offset 40 gives 12. The subtraction's flags are set but not tested here.
            ctx.R1 += ctx.R2;
            uint r1_27 = ctx.R1;
            uint rf = 1u;
            uint rg29 = r1_27 - rf;
            ctx.N = (int)rg29 < 0;
            ctx.Z = rg29 == 0u;
            ctx.C = r1_27 >= rf;
            ctx.V = (int)((r1_27 ^ rf) & (r1_27 ^ rg29)) < 0;
            ctx.R1 = rg29;
            Sched.Cycles += JumpCycles(34275380u, true);
            ctx.R14 = 34228895u;
            PushActiveCall(34228894u);
            Funcs.FUN_020B0034(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34228894u)) return;
            label_0x020A4AB0:
            Sched.Cycles += FetchCycles(34228864u, 1, true);
            // This jump skips the other call, so only one of the two lookups runs.
            Sched.Cycles += JumpCycles(34228900u, true);
            goto label_0x020A4AB4;
        label_0x020A4AAC:
            Sched.Cycles += FetchCycles(34228896u, 2, true);
            Sched.Cycles += JumpCycles(34275368u, true);
            ctx.R14 = 34228901u;
            PushActiveCall(34228900u);
            Funcs.FUN_020B0028(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34228900u)) return;
        label_0x020A4AB4:
            Sched.Cycles += FetchCycles(34228896u, 7, true);
            // R0 from whichever call ran is treated as a pointer to two words. They are copied to
            // SP+8 and SP+12 in the local area.
            ctx.R1 = Word(ctx.R0);
            ctx.R0 = Word(ctx.R0 + 4u);
            Mem.Write32(ctx.R13 + 8u, ctx.R1);
            Mem.Write32(ctx.R13 + 12u, ctx.R0);
            Sched.Cycles += ReadWordCycles(34228972u);
            ctx.R0 = 134218240u;
            // Only equality matters here. A first word equal to 134218240 selects the four-call
            // path, and any other value goes to the FUN_020A5B64 call.
            uint rha = ctx.R1 - ctx.R0;
            ctx.Z = rha == 0u;
            if (!ctx.Z)
            {
                Sched.Cycles += JumpCycles(34228958u, true);
                goto label_0x020A4B3C;
            }
            Sched.Cycles += FetchCycles(34228896u, 7, true);
            // From here R5 points 140 bytes into the record. The call gets the word stored there,
            // the caller's third argument from R4, and 0xFFFFFFFF made by inverting 0.
            ctx.R5 += 140u;
            ctx.R2 = 0u;
            ctx.R0 = Word(ctx.R5);
            uint r10_99 = ctx.R4, r11_99 = 0u;
            uint rhd = r10_99 + r11_99;
            ctx.C = rhd < r10_99;
            ctx.V = (int)((r10_99 ^ rhd) & (r11_99 ^ rhd)) < 0;
            ctx.R1 = rhd;
            uint r2_99 = ~ctx.R2;
            ctx.N = (int)r2_99 < 0;
            ctx.Z = r2_99 == 0u;
            ctx.R2 = r2_99;
            Sched.Cycles += JumpCycles(34245964u, true);
            ctx.R14 = 34228929u;
            PushActiveCall(34228928u);
            Funcs.FUN_020A8D4C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34228928u)) return;
        label_0x020A4AD4:
            Sched.Cycles += FetchCycles(34228928u, 5, true);
            // The local area's base goes in R0 and the previous call's result in R1. R4 keeps that
            // base for the next two calls.
            ctx.R4 = ctx.R13;
            ctx.R1 = ctx.R0;
            uint rh = ctx.R4, rj = 0u;
            uint reb = rh + rj;
            ctx.N = (int)reb < 0;
            ctx.Z = reb == 0u;
            ctx.C = reb < rh;
            ctx.V = (int)((rh ^ reb) & (rj ^ reb)) < 0;
            ctx.R0 = reb;
            Sched.Cycles += JumpCycles(34226444u, true);
            ctx.R14 = 34228939u;
            PushActiveCall(34228938u);
            Funcs.FUN_020A410C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34228938u)) return;
        label_0x020A4AE8:
            Sched.Cycles += FetchCycles(34228928u, 5, true);
            // R0 becomes the second copied word plus 64, and R1 the local area base. For example,
            // a second word of 0x1000 gives 0x1040.
            ctx.R0 = Word(ctx.R13 + 12u);
            ctx.R1 = ctx.R4;
            uint rla = ctx.R0, rma = 64u;
            uint rna = rla + rma;
            ctx.N = (int)rna < 0;
            ctx.Z = rna == 0u;
            ctx.C = rna < rla;
            ctx.V = (int)((rla ^ rna) & (rma ^ rna)) < 0;
            ctx.R0 = rna;
            Sched.Cycles += JumpCycles(34226548u, true);
            ctx.R14 = 34228949u;
            PushActiveCall(34228948u);
            Funcs.FUN_020A4174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34228948u)) return;
        label_0x020A4AF8:
            Sched.Cycles += FetchCycles(34228928u, 3, true);
            // The same local area base is passed alone in R0.
            uint rp = ctx.R4, rq = 0u;
            uint ror = rp + rq;
            ctx.N = (int)ror < 0;
            ctx.Z = ror == 0u;
            ctx.C = ror < rp;
            ctx.V = (int)((rp ^ ror) & (rq ^ ror)) < 0;
            ctx.R0 = ror;
            Sched.Cycles += JumpCycles(34226508u, true);
            ctx.R14 = 34228955u;
            PushActiveCall(34228954u);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34228954u)) return;
        label_0x020A4AFC:
            Sched.Cycles += FetchCycles(34228928u, 2, true);
            // This path returns 0 in R0 and jumps past the FUN_020A5B64 call.
            uint rs = 0u;
            ctx.N = (int)rs < 0;
            ctx.Z = rs == 0u;
            ctx.R0 = rs;
            Sched.Cycles += JumpCycles(34228966u, true);
            goto label_0x020A4B40;
        label_0x020A4B3C:
            Sched.Cycles += FetchCycles(34228928u, 1, true) + FetchCycles(34228960u, 3, true);
            Sched.Cycles += ReadWordCycles(34228976u);
            // On the mismatch path R0 is still the original record pointer, because R5 is only
            // advanced on the other path. R1 holds a constant, and whatever R0 the call leaves is
            // returned.
            ctx.R1 = 34638903u;
            uint rt = ctx.R5, ru = 0u;
            uint rv = rt + ru;
            ctx.N = (int)rv < 0;
            ctx.Z = rv == 0u;
            ctx.C = rv < rt;
            ctx.V = (int)((rt ^ rv) & (ru ^ rv)) < 0;
            ctx.R0 = rv;
            Sched.Cycles += JumpCycles(34233188u, true);
            ctx.R14 = 34228967u;
            PushActiveCall(34228966u);
            Funcs.FUN_020A5B64(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34228966u)) return;
            label_0x020A4B40:
            Sched.Cycles += 1L + FetchCycles(34228960u, 2, true);
            // The locals are released first, so the pop below reads the saved R3, R4, R5 and
            // return address rather than local data.
            ctx.R13 += 16u;
            uint r13_355 = ctx.R13;
            uint rk = r13_355;
            ctx.R3 = Mem.Read32(rk);
            ctx.R4 = Mem.Read32(rk + 4u);
            ctx.R5 = Mem.Read32(rk + 8u);
            uint rl = Mem.Read32(rk + 12u);
            Sched.Cycles -= SequentialSaving(rk, 4, false);
            ctx.R13 = r13_355 + 16u;
            Sched.Cycles += JumpCycles(rl, (rl & 1u) != 0u);
            // A popped address equal to the caller's return address ends the function normally.
            if ((rl & 4294967294u) == rb)
                goto label_0x020A4B54;
            switch (rl & 4294967294u)
            {
                case 34228896u: goto label_0x020A4AAC;
                case 34228900u: goto label_0x020A4AB4;
                case 34228958u: goto label_0x020A4B3C;
                case 34228966u: goto label_0x020A4B40;
                default:
                    // The subtraction wraps for addresses below 34228874, so this throws only for
                    // targets from 34228874 to 34228979 that are not listed resume points.
                    if ((rl & 4294967294u) - 34228874u < 106u)
                        throw JumpError("FUN_020A4A88", 34228968u, rl);
                    // Any address outside this function runs as an indirect jump, followed by
                    // TailJump with the saved R14 and rb.
                    uint rr = ctx.R14;
                    IndirectJump(ctx, rl);
                    TailJump(ctx, rr, rb);
                    break;
            }
        // Thumb state (CPSR bit 5) is taken from bit 0 of the return address.
        label_0x020A4B54:
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (rl & 1u) << 5, 255);
        }
    }
}
