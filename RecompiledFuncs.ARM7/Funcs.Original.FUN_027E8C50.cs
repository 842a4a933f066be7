/*
 * Runs one routine on the emulated ARM7 core against a RecompContext. It saves R3, R4, R5 and R14
 * on the emulated stack, loads a pointer through a literal word, reads a halfword from it, and
 * picks one of three paths from that halfword and from the result of FUN_027E8CDC. Each path calls
 * FUN_038050B8 and fills halfwords at the address it leaves in R0, and all three meet at a call to
 * FUN_0380506C before the registers are restored. Every call is wrapped in active-call tracking so
 * an unwind can re-enter at the matching label, and the scheduler cycle counter is advanced along
 * the way.
 */
using System;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_027E8C50(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(41847888u);
                // Keeps the caller's return address with bit 0 cleared, so the epilogue can tell
                // an ordinary return from a popped value that points elsewhere.
                uint entryReturn = ctx.R14 & ~1u;
                // While a resume is pending, each call-return address is offered in turn, and the
                // first one TakePendingResume accepts jumps past its call, skipping the prologue
                // and its cycle charge.
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41847920)) goto lbl_41847920;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41847932)) goto lbl_41847932;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41847944)) goto lbl_41847944;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41847956)) goto lbl_41847956;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41847988)) goto lbl_41847988;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41848000)) goto lbl_41848000;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41848008)) goto lbl_41848008;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41848012)) goto lbl_41848012;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41848016)) goto lbl_41848016;
                }
                // Charges 48 cycles for the prologue block up front; each later label adds the
                // cost of its own block.
                NTRModern.ARM7.Scheduler.Cycles += 48;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41847888u);
                // Events run once the accumulated cycle count reaches NextEvent, before any of the
                // block's memory work.
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41847888u);
                }
                {
                    // Stores R3, R4, R5 and R14 as four ascending words below SP and lowers SP by
                    // 16, so SP then points at the saved R3 and SP+12 at the saved R14.
                    uint sp = ctx.R13;
                    uint addr = sp - 16u;
                    NTRModern.ARM7.Memory.Write32(addr, ctx.R3);
                    NTRModern.ARM7.Memory.Write32(addr + 4u, ctx.R4);
                    NTRModern.ARM7.Memory.Write32(addr + 8u, ctx.R5);
                    NTRModern.ARM7.Memory.Write32(addr + 12u, ctx.R14);
                    NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(addr, 4);
                    ctx.R13 = sp - 16u;
                }
                // Loads a pointer from the literal word at 41848024; R5 then takes the word 1360
                // bytes past it and keeps it for the later store of 2.
                ctx.R0 = LibRecomp.ARM7.Loads.Word(41848024u);
                ctx.R4 = 5u;
                ctx.R5 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 1360u);
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R5);
                {
                    // Sets the flags as for comparing R0 with 1. For example, R0 = 0 gives diff
                    // 0xFFFFFFFF, which sets N and leaves Z, C and V clear.
                    uint lhs = ctx.R0;
                    uint rhs = 1u, diff = lhs - rhs;
                    ctx.N = (int)diff < 0; ctx.Z = diff == 0; ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                }
                // A halfword equal to 1 takes the FUN_027E8CDC path; any other value goes straight
                // to FUN_038050B8 and later stores 3.
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 22;
                    goto lbl_41847932;
                }
                NTRModern.ARM7.Scheduler.Cycles += 4;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                // R14 holds the address of the following label, so the callee's return and the
                // resume logic share one re-entry point.
                ctx.R14 = 41847920u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41847920);
                Funcs.FUN_038050B8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                // After an unwind the function returns, unless TryResumeAt accepts this return
                // address, in which case execution continues at the label below.
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41847920))
                {
                    return;
                }
        lbl_41847920:
                NTRModern.ARM7.Scheduler.Cycles += 26;
                // Uses R0 from FUN_038050B8 as a halfword array. R4 (5 unless a callee changed it)
                // goes at offset 0, and the 3 set next is written at offset 2 by the shared store
                // at lbl_41848008.
                NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)ctx.R4);
                ctx.R1 = 3u;
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto lbl_41848008;
        lbl_41847932:;
                NTRModern.ARM7.Scheduler.Cycles += 12;
                // Passes two pointers into the stack slot that held the saved R3, SP+2 and SP, so
                // the callee can fill two halfwords that are read back after the next call.
                ctx.R0 = ctx.R13 + 2u;
                ctx.R1 = ctx.R13;
                NTRModern.ARM7.Scheduler.Cycles += 22;
                ctx.R14 = 41847944u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41847944);
                Funcs.FUN_027E8CDC(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41847944))
                {
                    return;
                }
        lbl_41847944:
                NTRModern.ARM7.Scheduler.Cycles += 8;
                {
                    // Comparing with 0 always leaves C set and V clear, so only Z decides the
                    // branch.
                    uint lhs = ctx.R0;
                    uint rhs = 0u, diff = lhs - rhs;
                    ctx.N = (int)diff < 0; ctx.Z = diff == 0; ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                }
                // A nonzero result from FUN_027E8CDC selects the path that writes 2 to the
                // halfword at R5.
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 22;
                    goto lbl_41847988;
                }
                NTRModern.ARM7.Scheduler.Cycles += 4;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 41847956u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41847956);
                Funcs.FUN_038050B8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41847956))
                {
                    return;
                }
        lbl_41847956:
                NTRModern.ARM7.Scheduler.Cycles += 92;
                // Fills four halfwords at R0: R4, then 1, then the halfwords from SP+2 and SP in
                // that order, and then skips the shared offset-2 store.
                NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)ctx.R4);
                ctx.R1 = 1u;
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R13 + 2u);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 4u, (ushort)ctx.R1);
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R13);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 6u, (ushort)ctx.R1);
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto lbl_41848012;
        lbl_41847988:;
                NTRModern.ARM7.Scheduler.Cycles += 26;
                ctx.R0 = 2u;
                // Stores 2 over the halfword that was compared with 1, so a later run that finds
                // the same pointer reads 2 and takes the non-1 path.
                NTRModern.ARM7.Memory.Write16(ctx.R5, (ushort)ctx.R0);
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 41848000u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41848000);
                Funcs.FUN_038050B8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41848000))
                {
                    return;
                }
        lbl_41848000:
                NTRModern.ARM7.Scheduler.Cycles += 22;
                NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)ctx.R4);
                // This path stores 0 at offset 2 through the shared store below.
                ctx.R1 = 0u;
        // Join point for the 3 and 0 cases, where R1 is written at offset 2 of R0.
        lbl_41848008:;
                NTRModern.ARM7.Scheduler.Cycles += 18;
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
        // All three paths meet here to call FUN_0380506C.
        lbl_41848012:;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 41848016u;
                LibRecomp.ARM7.Recomp.PushActiveCall(41848016);
                Funcs.FUN_0380506C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41848016))
                {
                    return;
                }
        lbl_41848016:
                NTRModern.ARM7.Scheduler.Cycles += 10;
                {
                    // Restores the four words in the order they were pushed; R3 comes back from
                    // the slot whose halfwords were passed to FUN_027E8CDC on that path.
                    uint sp = ctx.R13;
                    {
                        uint addr = sp;
                        ctx.R3 = NTRModern.ARM7.Memory.Read32(addr);
                        ctx.R4 = NTRModern.ARM7.Memory.Read32(addr + 4u);
                        ctx.R5 = NTRModern.ARM7.Memory.Read32(addr + 8u);
                        ctx.R14 = NTRModern.ARM7.Memory.Read32(addr + 12u);
                        NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(addr, 4);
                        ctx.R13 = sp + 16u;
                    }
                    // JumpCycles is charged with the Thumb flag taken from bit 0 of the popped
                    // address.
                    uint target = ctx.R14;
                    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    // A popped address equal to entryReturn is an ordinary return, and anything
                    // else is dispatched below.
                    if ((target & ~1u) != entryReturn)
                    {
                        uint savedReturn;
                        switch (target & ~1u)
                        {
                            case 41847932: goto lbl_41847932;
                            case 41847988: goto lbl_41847988;
                            case 41848008: goto lbl_41848008;
                            case 41848012: goto lbl_41848012;
                            default:
                                // Unsigned subtraction makes this a range test of 41847890 through
                                // 41848023. For example, 41847900 gives 10 < 134 and throws, while
                                // any address below 41847890 wraps to a large value and falls
                                // through to IndirectJump.
                                if ((target & ~1u) - 41847890u < 134u)
                                {
                                    throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E8C50", 41848020u, target);
                                }
                                // A target outside this routine runs through IndirectJump, and
                                // TailJump then gets the popped address and entryReturn.
                                savedReturn = ctx.R14;
                                LibRecomp.ARM7.Recomp.IndirectJump(ctx, target);
                                LibRecomp.ARM7.Recomp.TailJump(ctx, savedReturn, entryReturn);
                                break;
                        }
                    }
                }
                // Passes CPSR with bit 5, the Thumb state bit, replaced by bit 0 of R14.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
