/*
 * Four ARM9 guest routines run against a RecompContext. Each one charges fetch cycles to the
 * scheduler, services events once Cycles reaches NextEvent, updates registers, flags and emulated
 * memory, and then returns through a link address. FUN_0206EF28 turns R1 into a 0/1 flag, stores
 * it in bit 1 of the halfword at R0+0xC0, and copies that bit as a byte into the structure whose
 * pointer sits at R0+0xB8. The other three push R4 and R14, keep the entry R0 in R4, pass it to
 * one or two callees and return R4 in R0. Any of them can be re-entered at a call's return point
 * through the pending-resume calls, which skips the blocks already run. A return to a target
 * inside the routine raises JumpError, and other foreign targets go through IndirectJump and
 * TailJump.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Sets R3 to 1 for nonzero R1 and to 0 otherwise, and places that bit in bit 1 of the
            /// halfword at R0+0xC0. It then writes the bit, read back from memory, as a byte at
            /// offset 3 of the structure pointed to by the word at R0+0xB8. On exit R0 holds that
            /// pointer and R1 holds the bit.
            /// </summary>
            public static void FUN_0206EF28(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0206EF28U);
                // Return address with bit 0 cleared. Returning to exactly this address is the
                // normal exit, and any other target is handled as a jump.
                uint _r14_entry_mask = ctx.R14 & 0xFFFFFFFEU;
                bool _resumed = LibRecomp.ARM9.Recomp.HasPendingResume;
                // A pending resume at 0x0206EF30 skips the R3 setup and enters the loop directly,
                // so R3 must already hold the flag.
                if (!_resumed || !LibRecomp.ARM9.Recomp.TakePendingResume(0x0206EF30U))
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EF20U, 3, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0206EF28U);
                    // Pending scheduler events are serviced before the block changes any register
                    // or memory.
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0206EF28U);
                    ctx.R3 = 1U;
                    // Z mirrors a compare of R1 with zero. For example, R1=5 keeps R3=1, while
                    // R1=0 takes the else arm and clears R3.
                    ctx.Z = ctx.R1 == 0 ? true : false;
                    if (ctx.Z != true)
                    {
                        // The taken branch is charged jump cycles, while the fall-through path
                        // pays one more fetch instead.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206EF30U, true);
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EF20U, 1, true);
                        ctx.R3 = 0U;
                    }
                }
                // The body runs once on a normal return and repeats only when the return target is
                // the resume point 0x0206EF30, which skips the R3 setup.
                while (true)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EF20U, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EF40U, 14, true);
                    ctx.R1 = ctx.R0;
                    ctx.R1 = ctx.R1 + unchecked((uint)0xC0);
                    ctx.R2 = LibRecomp.ARM9.Loads.Halfword((uint)ctx.R1);
                    ctx.R1 = unchecked((uint)2);
                    // Clears bit 1 so the OR below sets it to exactly the new flag without
                    // touching the other bits.
                    ctx.R2 = ctx.R2 & ~ctx.R1;
                    // These shifts keep only bit 0 of R3 and move it to bit 1. For R3=1 the steps
                    // give 0x10000, then 1, then 0x80000000, then 2; R3=0 gives 0.
                    ctx.R1 = ctx.R3 << 16;
                    ctx.R1 = ctx.R1 >> 16;
                    ctx.R1 = ctx.R1 << 31;
                    ctx.R1 = ctx.R1 >> 30;
                    ctx.R2 = ctx.R2 | ctx.R1;
                    ctx.R1 = ctx.R0;
                    ctx.R1 = ctx.R1 + unchecked((uint)0xC0);
                    NTRModern.ARM9.Memory.Write16((uint)(ctx.R1), (ushort)(ctx.R2));
                    ctx.R1 = ctx.R0;
                    ctx.R1 = ctx.R1 + unchecked((uint)0xC0);
                    // The byte written below comes from this fresh read of the halfword, not from
                    // R2.
                    ctx.R1 = LibRecomp.ARM9.Loads.Halfword((uint)ctx.R1);
                    // Adding 0xB8 with carry-in false also sets N, Z, C and V, but the shift below
                    // overwrites those flags.
                    ctx.R0 = LibRecomp.ARM32Utility.AddCarryOverflow((uint)(ctx.R0), unchecked((uint)0xB8), false, ref ctx.N, ref ctx.Z, ref ctx.C, ref ctx.V);
                    ctx.R0 = LibRecomp.ARM9.Loads.Word((uint)ctx.R0);
                    // Shifting left 30 and then right 31 isolates bit 1 of the halfword as 0 or 1.
                    // N is then always false, Z is set when the bit is clear, and C takes bit 30
                    // of the shifted value, which is bit 0 of the halfword.
                    ctx.R1 = ctx.R1 << 30;
                    uint _lsr_result = ctx.R1 >> 31;
                    ctx.N = (int)_lsr_result < 0;
                    ctx.Z = _lsr_result == 0 ? true : false;
                    ctx.C = (ctx.R1 & 0x40000000U) != 0;
                    ctx.R1 = _lsr_result;
                    // The bit lands as a byte at offset 3 of the structure whose address was
                    // loaded from R0+0xB8.
                    NTRModern.ARM9.Memory.Write8(ctx.R0 + 3, (byte)(ctx.R1));
                    uint _jr_pc_0206EF54 = ctx.R14;
                    // The return cost depends on whether bit 0 of the target selects Thumb state.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_jr_pc_0206EF54, (_jr_pc_0206EF54 & 1) != 0);
                    if ((_jr_pc_0206EF54 & 0xFFFFFFFEU) != _r14_entry_mask)
                    {
                        if ((_jr_pc_0206EF54 & 0xFFFFFFFEU) == 0x0206EF30U)
                            continue;
                        // The unsigned subtraction makes this one range check for 0x0206EF2A
                        // through 0x0206EF5B. A target of 0x0206EF20 gives 0xFFFFFFF6, so it is
                        // not caught.
                        if ((_jr_pc_0206EF54 & 0xFFFFFFFEU) - 0x0206EF2AU < 0x32U)
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206EF28", unchecked((uint)0x0206EF5AU), _jr_pc_0206EF54);
                        uint _ls_r14_entry_mask = ctx.R14;
                        // Any other target runs through IndirectJump, then TailJump receives the
                        // R14 read just before and the entry mask.
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, _jr_pc_0206EF54);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, _ls_r14_entry_mask, _r14_entry_mask);
                    }
                    break;
                }
                // Sets CPSR bit 5, the Thumb bit, from bit 0 of R14 and clears it when that bit is
                // 0.
                ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20U | (ctx.R14 & 1U) << 5, 0xFF);
            }

            /// <summary>
            /// Saves R4 and R14, keeps the entry R0 in R4, and calls FUN_0202C4E8 and then
            /// FUN_0205799C with that value in R0. It returns R4 in R0 after restoring the caller's
            /// R4.
            /// </summary>
            public static void FUN_0206EF5C(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0206EF5CU);
                uint _r14_entry_mask = ctx.R14 & 0xFFFFFFFEU;
                // Stage 0 runs everything. Stage 1 resumes after the first call and stage 2 after
                // the second, and each skips the blocks before its point.
                int _resume_stage = 0;
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    // Only the first matching resume point is taken, so at most one stage is
                    // claimed.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206EF64U))
                        _resume_stage = 1;
                    else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206EF6AU))
                        _resume_stage = 2;
                }
                // A stage-1 or stage-2 resume skips the push, so R13 must already point at the
                // saved R4 and return address, and R4 must hold the argument.
                if (_resume_stage < 1)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EF40U, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EF60U, 2, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0206EF5CU);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0206EF5CU);
                    // Full-descending push: R4 goes to SP-8 and R14 to SP-4, which matches the pop
                    // order below.
                    NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 - 8U), (uint)(ctx.R4));
                    NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 - 8U + 4U), (uint)(ctx.R14));
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)(ctx.R13 - 8U), 2, true);
                    ctx.R13 = ctx.R13 - 8U;
                    // Adding zero copies R0 into R4 and sets N and Z from it, while C and V come
                    // out clear because the add cannot carry or overflow.
                    ctx.R4 = LibRecomp.ARM32Utility.AddCarryOverflow((uint)(ctx.R0), unchecked((uint)0), false, ref ctx.N, ref ctx.Z, ref ctx.C, ref ctx.V);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202C4E8U, true);
                    // Bit 0 is set so the callee returns in Thumb state to 0x0206EF64, the stage-1
                    // resume point.
                    ctx.R14 = 0x0206EF65U;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x0206EF64U);
                    Funcs.FUN_0202C4E8(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    // If the callee is unwinding and this frame is not the resume target, the
                    // method returns at once with the pushed words still on the stack.
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0206EF64U))
                    {
                        return;
                    }
                }
                if (_resume_stage < 2)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EF60U, 3, true);
                    // The second callee again receives the saved argument in R0.
                    ctx.R0 = LibRecomp.ARM32Utility.AddCarryOverflow((uint)(ctx.R4), unchecked((uint)0x0), false, ref ctx.N, ref ctx.Z, ref ctx.C, ref ctx.V);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205799CU, true);
                    ctx.R14 = 0x0206EF6BU;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x0206EF6AU);
                    Funcs.FUN_0205799C(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0206EF6AU))
                    {
                        return;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EF60U, 2, true);
                // R0 is taken from R4 before the pop restores R4, so the value returned is R4 as
                // it stood after the calls.
                ctx.R0 = LibRecomp.ARM32Utility.AddCarryOverflow((uint)(ctx.R4), unchecked((uint)0), false, ref ctx.N, ref ctx.Z, ref ctx.C, ref ctx.V);
                uint _pc_0206EF74;
                {
                    // Pop: R4 comes from SP and the return address from SP+4, then SP moves up 8,
                    // which undoes the push.
                    uint _pc_0206EF70 = ctx.R13;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(_pc_0206EF70);
                    _pc_0206EF74 = NTRModern.ARM9.Memory.Read32(_pc_0206EF70 + 4U);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_pc_0206EF70, 2, false);
                    ctx.R13 = _pc_0206EF70 + 8;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_pc_0206EF74, (_pc_0206EF74 & 1) != 0);
                    if ((_pc_0206EF74 & 0xFFFFFFFEU) != _r14_entry_mask)
                    {
                        // Targets 0x0206EF5E through 0x0206EF6D raise JumpError, and other foreign
                        // targets leave through IndirectJump and TailJump.
                        if ((_pc_0206EF74 & 0xFFFFFFFEU) - 0x0206EF5EU < 0x10U)
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206EF5C", unchecked((uint)0x0206EF6CU), _pc_0206EF74);
                        uint _ls_r14_entry_mask = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, _pc_0206EF74);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, _ls_r14_entry_mask, _r14_entry_mask);
                    }
                }
                // Thumb state follows bit 0 of the popped return address.
                ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20U | (_pc_0206EF74 & 1U) << 5, 0xFF);
            }

            /// <summary>
            /// Uses the same save, copy and return pattern with one call, to FUN_0202B05C, so
            /// 0x0206EF78 is the only resume point.
            /// </summary>
            public static void FUN_0206EF70(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0206EF70U);
                uint _r14_entry_mask = ctx.R14 & 0xFFFFFFFEU;
                // A resume at 0x0206EF78 skips the push and the call, so R13 and R4 must already
                // be in their post-call state.
                if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x0206EF78U))
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EF60U, 4, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0206EF70U);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0206EF70U);
                    NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 - 8U), (uint)(ctx.R4));
                    NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 - 8U + 4U), (uint)(ctx.R14));
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)(ctx.R13 - 8U), 2, true);
                    ctx.R13 = ctx.R13 - 8U;
                    ctx.R4 = LibRecomp.ARM32Utility.AddCarryOverflow((uint)(ctx.R0), unchecked((uint)0), false, ref ctx.N, ref ctx.Z, ref ctx.C, ref ctx.V);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202B05CU, true);
                    // Bit 0 is set so the callee returns to 0x0206EF78 in Thumb state.
                    ctx.R14 = 0x0206EF79U;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x0206EF78U);
                    Funcs.FUN_0202B05C(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0206EF78U))
                    {
                        return;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EF60U, 2, true);
                // The R4 copy of the argument becomes the return value before the pop overwrites
                // R4.
                ctx.R0 = LibRecomp.ARM32Utility.AddCarryOverflow((uint)(ctx.R4), unchecked((uint)0), false, ref ctx.N, ref ctx.Z, ref ctx.C, ref ctx.V);
                uint _pc_0206EF80;
                {
                    uint _pc_0206EF7C = ctx.R13;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(_pc_0206EF7C);
                    _pc_0206EF80 = NTRModern.ARM9.Memory.Read32(_pc_0206EF7C + 4U);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_pc_0206EF7C, 2, false);
                    ctx.R13 = _pc_0206EF7C + 8;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_pc_0206EF80, (_pc_0206EF80 & 1) != 0);
                    if ((_pc_0206EF80 & 0xFFFFFFFEU) != _r14_entry_mask)
                    {
                        // Catches 0x0206EF72 through 0x0206EF7B. For 0x0206EF7C, the entry of
                        // FUN_0206EF7C, the difference equals 0xA, so it passes to IndirectJump.
                        if ((_pc_0206EF80 & 0xFFFFFFFEU) - 0x0206EF72U < 0xAU)
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206EF70", unchecked((uint)0x0206EF7AU), _pc_0206EF80);
                        uint _ls_r14_entry_mask = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, _pc_0206EF80);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, _ls_r14_entry_mask, _r14_entry_mask);
                    }
                }
                // The Thumb bit follows the popped return address.
                ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20U | (_pc_0206EF80 & 1U) << 5, 0xFF);
            }

            /// <summary>
            /// Follows the FUN_0206EF5C pattern except that the first callee is FUN_0202B05C. The
            /// entry R0 is kept in R4, passed to both callees and returned.
            /// </summary>
            public static void FUN_0206EF7C(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0206EF7CU);
                uint _r14_entry_mask = ctx.R14 & 0xFFFFFFFEU;
                // Stage 1 resumes at 0x0206EF84 and stage 2 at 0x0206EF8A, and each skips the
                // blocks before it.
                int _resume_stage = 0;
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206EF84U))
                        _resume_stage = 1;
                    else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206EF8AU))
                        _resume_stage = 2;
                }
                // A resumed stage skips the push, so R13 and R4 must already hold their post-push
                // values.
                if (_resume_stage < 1)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EF60U, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EF80U, 2, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0206EF7CU);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0206EF7CU);
                    NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 - 8U), (uint)(ctx.R4));
                    NTRModern.ARM9.Memory.Write32((uint)(ctx.R13 - 8U + 4U), (uint)(ctx.R14));
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving((uint)(ctx.R13 - 8U), 2, true);
                    ctx.R13 = ctx.R13 - 8U;
                    ctx.R4 = LibRecomp.ARM32Utility.AddCarryOverflow((uint)(ctx.R0), unchecked((uint)0), false, ref ctx.N, ref ctx.Z, ref ctx.C, ref ctx.V);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202B05CU, true);
                    // Bit 0 is set so the callee returns to 0x0206EF84, the stage-1 resume point,
                    // in Thumb state.
                    ctx.R14 = 0x0206EF85U;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x0206EF84U);
                    Funcs.FUN_0202B05C(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0206EF84U))
                    {
                        return;
                    }
                }
                if (_resume_stage < 2)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EF80U, 3, true);
                    ctx.R0 = LibRecomp.ARM32Utility.AddCarryOverflow((uint)(ctx.R4), unchecked((uint)0), false, ref ctx.N, ref ctx.Z, ref ctx.C, ref ctx.V);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205799CU, true);
                    // Returns to 0x0206EF8A, the stage-2 resume point, with bit 0 set for Thumb.
                    ctx.R14 = 0x0206EF8BU;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x0206EF8AU);
                    Funcs.FUN_0205799C(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0206EF8AU))
                    {
                        return;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0206EF80U, 2, true);
                // R0 is set from R4 before the pop below restores the caller's R4.
                ctx.R0 = LibRecomp.ARM32Utility.AddCarryOverflow((uint)(ctx.R4), unchecked((uint)0), false, ref ctx.N, ref ctx.Z, ref ctx.C, ref ctx.V);
                uint _pc_0206EF94;
                {
                    // The pop reads the saved R4 and the return address and raises SP by 8,
                    // mirroring the push.
                    uint _pc_0206EF90 = ctx.R13;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(_pc_0206EF90);
                    _pc_0206EF94 = NTRModern.ARM9.Memory.Read32(_pc_0206EF90 + 4U);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_pc_0206EF90, 2, false);
                    ctx.R13 = _pc_0206EF90 + 8;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_pc_0206EF94, (_pc_0206EF94 & 1) != 0);
                    if ((_pc_0206EF94 & 0xFFFFFFFEU) != _r14_entry_mask)
                    {
                        // Catches targets 0x0206EF7E through 0x0206EF8D. Lower addresses wrap to
                        // large values and pass.
                        if ((_pc_0206EF94 & 0xFFFFFFFEU) - 0x0206EF7EU < 0x10U)
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206EF7C", unchecked((uint)0x0206EF8CU), _pc_0206EF94);
                        uint _ls_r14_entry_mask = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, _pc_0206EF94);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, _ls_r14_entry_mask, _r14_entry_mask);
                    }
                }
                // The Thumb bit is taken from bit 0 of the popped address.
                ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20U | (_pc_0206EF94 & 1U) << 5, 0xFF);
            }
        }
    }
}
