/*
 * Runs one ARM9 Thumb routine as C# against a shared RecompContext. It saves R3–R6 and R14 on the
 * emulated stack and loads a structure pointer from memory. It then updates that structure's
 * fields at offsets 20706, 20720, 20736 and 20740, depending on whether the R0 argument is zero
 * and on what the called functions return. Each emulated step adds its cost to Scheduler.Cycles.
 * Each call is wrapped in PushActiveCall/PopActiveCall, and an unwind ends this frame unless
 * TryResumeAt accepts the return point. Re-entry with a pending resume jumps straight to the
 * matching label.
 */
using Recomp = LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// R0 is read as an address (halfwords at +8 and +10 are loaded from it), and zero
            /// selects the reset path; R3–R6 and R13 are restored from the stack before either
            /// return.
            /// </summary>
            public static void FUN_020DBA84(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(34454148u);
                // Bit 0 of R14 is the Thumb flag, so it is cleared here and compared with the link
                // address popped at either exit; equality means a plain return to the caller.
                uint retAddr = ctx.R14;
                retAddr &= 0xFFFFFFFEu;

                // Each resume address names a label in this function: either the point right after
                // one of its calls or one of its internal branch targets.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34454182u)) goto L_020DBAA6;
                    if (Recomp.TakePendingResume(34454190u)) goto L_020DBAAE;
                    if (Recomp.TakePendingResume(34454212u)) goto L_020DBAC4;
                    if (Recomp.TakePendingResume(34454216u)) goto L_020DBAC8;
                    if (Recomp.TakePendingResume(34454220u)) goto L_020DBACC;
                    if (Recomp.TakePendingResume(34454240u)) goto L_020DBAE0;
                    if (Recomp.TakePendingResume(34454244u)) goto L_020DBAE4;
                    if (Recomp.TakePendingResume(34454250u)) goto L_020DBAEA;
                    if (Recomp.TakePendingResume(34454266u)) goto L_020DBAFA;
                    if (Recomp.TakePendingResume(34454282u)) goto L_020DBB0A;
                    if (Recomp.TakePendingResume(34454292u)) goto L_020DBB14;
                }

                /* original block at 0x020DBA84 */
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34454144u, 7, true);
                Recomp.NoteBlock(ctx, 34454148u);
                // Events are serviced only here, once the entry fetch cost brings Cycles to or
                // past NextEvent; later blocks just accumulate cycles.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34454148u);
                // Pushes five words with R3 at the lowest address, the layout both epilogues read
                // back.
                ctx.R13 = ctx.R13 - 20;
                uint R13_base = ctx.R13;
                NTRModern.ARM9.Memory.Write32(R13_base, ctx.R3);
                NTRModern.ARM9.Memory.Write32(R13_base + 4, ctx.R4);
                NTRModern.ARM9.Memory.Write32(R13_base + 8, ctx.R5);
                NTRModern.ARM9.Memory.Write32(R13_base + 12, ctx.R6);
                NTRModern.ARM9.Memory.Write32(R13_base + 16, ctx.R14);
                // Subtracts a timing saving for the five consecutive stores.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(R13_base, 5, true);
                // Reserves one more word; it carries the value 30 to FUN_0200C488 alongside R0–R3,
                // and each epilogue drops it before popping.
                ctx.R13 = ctx.R13 - 4;
                uint r0_initial = ctx.R0;
                // Z records whether the argument is zero; the loads in between leave the flags
                // alone, so the branch below still tests it.
                ctx.Z = r0_initial == 0u;
                ctx.R6 = r0_initial;

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34454296u);
                ctx.R0 = 36170068u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34454300u);
                ctx.R5 = 0u;
                // R4 becomes the word 4 bytes past a fixed address and serves as the structure
                // base for every field access that follows.
                ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34454182u, true);
                }
                else
                {
                    // A zero argument resets the structure instead of consulting it: word 1 goes
                    // to offset 20720, halfword R5 = 0 to 20720 − 14 = 20706, and word 101 to
                    // 20720 + 20 = 20740. Control then skips to the check at L_020DBAEA.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34454144u, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34454176u, 3, true);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34454304u);
                    ctx.R1 = 20720u;
                    ctx.R0 = 1u;
                    NTRModern.ARM9.Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
                    ctx.R0 = ctx.R1;
                    ctx.R0 = ctx.R0 - 14;
                    NTRModern.ARM9.Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R5);
                    ctx.R0 = 101u;
                    ctx.R1 = ctx.R1 + 20;
                    NTRModern.ARM9.Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34454250u, true);
                    goto L_020DBAEA;
                }

                L_020DBAA6:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34454176u, 4, true);
                ctx.R0 = ctx.R4;
                uint r0_addr = ctx.R6;
                uint r0_0 = 0u;
                // Adding zero copies the argument into R1 and sets N and Z from it, while C and V
                // come out false.
                uint r6_0 = r0_addr + r0_0;
                ctx.N = (int)r6_0 < 0;
                ctx.Z = r6_0 == 0u;
                ctx.C = r6_0 < r0_addr;
                ctx.V = (int)((r0_addr ^ r6_0) & (r0_0 ^ r6_0)) < 0;
                ctx.R1 = r6_0;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34452152u, true);
                // The link value is the return point 34454190 with bit 0 set for Thumb state; that
                // same address is pushed as the active call and handed to TryResumeAt.
                ctx.R14 = 34454191u;
                Recomp.PushActiveCall(34454190u);
                Funcs.FUN_020DB2B8(ctx);
                Recomp.PopActiveCall();
                // If the callee started an unwind, this frame returns at once, unless the unwind
                // is aimed at this return point; then execution continues at the label below.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34454190u)) return;

                L_020DBAAE:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34454176u, 2, true);
                uint r0_result = ctx.R0;
                ctx.Z = r0_result == 0u;
                // A zero result from FUN_020DB2B8 skips the comparison, and L_020DBAE4 stores R5
                // (zero from entry) at offset 20736.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34454244u, true);
                    goto L_020DBAE4;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34454176u, 6, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34454308u);
                ctx.R0 = 20740u;
                // Loads the halfword at argument+10, the current word at offset 20740, and the
                // halfword at argument+8.
                ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R6 + 10u);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + ctx.R0);
                ctx.R5 = LibRecomp.ARM9.Loads.Halfword(ctx.R6 + 8u);
                uint r0_78 = ctx.R1;
                uint r4_78 = ctx.R2;
                uint r0_diff = r0_78 - r4_78;
                ctx.N = (int)r0_diff < 0;
                ctx.Z = r0_diff == 0u;
                ctx.C = r0_78 >= r4_78;
                ctx.V = (int)((r0_78 ^ r4_78) & (r0_78 ^ r0_diff)) < 0;
                // Z or N != V is signed less-or-equal, so the stored word is replaced only when it
                // is greater than the argument's +10 halfword. For example, stored 101 and
                // halfword 40 give 61, so 40 goes to 20740 and the +8 halfword to 20706. A stored
                // 30 keeps both fields.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34454212u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34454176u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34454208u, 2, true);
                    NTRModern.ARM9.Memory.Write32(ctx.R4 + ctx.R0, ctx.R2);
                    uint r0_k = ctx.R0;
                    uint r1_k = 34u;
                    uint r0_kdiff = r0_k - r1_k;
                    ctx.N = (int)r0_kdiff < 0;
                    ctx.Z = r0_kdiff == 0u;
                    ctx.C = r0_k >= r1_k;
                    ctx.V = (int)((r0_k ^ r1_k) & (r0_k ^ r0_kdiff)) < 0;
                    // R0 becomes 20740 − 34 = 20706, and the flags from this subtraction stay in
                    // place for later blocks.
                    ctx.R0 = r0_kdiff;
                    NTRModern.ARM9.Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R5);
                }

                L_020DBAC4:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34454208u, 2, true);
                // FUN_0200B20C and FUN_0200C6C0 are called in turn with whatever registers the
                // earlier steps left; the R0 returned by the second is used at L_020DBACC.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33600012u, true);
                ctx.R14 = 34454217u;
                Recomp.PushActiveCall(34454216u);
                Funcs.FUN_0200B20C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34454216u)) return;

                L_020DBAC8:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34454208u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33605312u, false);
                ctx.R14 = 34454221u;
                Recomp.PushActiveCall(34454220u);
                Funcs.FUN_0200C6C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34454220u)) return;

                L_020DBACC:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34454208u, 4, true);
                ctx.R1 = 32u;
                // A result r becomes 32 − r and is compared with R5, which was last set from the
                // argument's +8 halfword. For example, r = 12 gives 20, so R5 = 20 takes the
                // clearing path below.
                ctx.R0 = ctx.R1 - ctx.R0;
                uint r4_83 = ctx.R5;
                uint r5_83 = ctx.R0;
                uint r0_83 = r4_83 - r5_83;
                ctx.Z = r0_83 == 0u;
                ctx.V = (int)((r4_83 ^ r5_83) & (r4_83 ^ r0_83)) < 0;
                // Only Z and V are updated here; N and C keep earlier values, and the branch reads
                // Z alone.
                if (!ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34454250u, true); goto L_020DBAEA; }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34454208u, 6, true);
                ctx.R1 = 81u;
                ctx.R0 = 0u;
                // 81 << 8 = 20736; C takes bit 24 of the unshifted value, the last bit shifted
                // out, which is 0 for 81.
                uint r1_81 = ctx.R1 << 8;
                ctx.N = (int)r1_81 < 0;
                ctx.Z = r1_81 == 0u;
                ctx.C = (ctx.R1 & 0x1000000u) != 0u;
                ctx.R1 = r1_81;
                // On a match, offset 20736 is cleared and FUN_020DB814 is called with R0 = 0 and
                // R1 = 20736. The function then returns through L_020DBAE0 without reaching the
                // check at L_020DBAEA.
                NTRModern.ARM9.Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34453524u, true);
                ctx.R14 = 34454241u;
                Recomp.PushActiveCall(34454240u);
                Funcs.FUN_020DB814(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34454240u)) return;

                L_020DBAE0:
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34454240u, 2, true);
                // Drops the reserved word, then pops R3–R6 and the saved link address; R13 ends
                // where it stood on entry.
                ctx.R13 = ctx.R13 + 4;
                uint r1_add = ctx.R13;
                uint r2_add = r1_add;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(r2_add);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(r2_add + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(r2_add + 8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(r2_add + 12);
                uint r14_add = NTRModern.ARM9.Memory.Read32(r2_add + 16);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r2_add, 5, false);
                ctx.R13 = r1_add + 0x14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r14_add, (r14_add & 1u) != 0u);
                // If the popped address is not the one this call was entered with, a label in this
                // function is jumped to directly. Other addresses inside the body raise JumpError,
                // and outside addresses go through IndirectJump and TailJump.
                if ((r14_add & 0xFFFFFFFEu) != retAddr)
                {
                    uint target = r14_add & 0xFFFFFFFEu;
                    switch (target)
                    {
                        case 34454182u: goto L_020DBAA6;
                        case 34454212u: goto L_020DBAC4;
                        case 34454244u: goto L_020DBAE4;
                        case 34454250u: goto L_020DBAEA;
                        case 34454292u: goto L_020DBB14;
                    }
                    // Unsigned subtraction makes this one range check: 34454150 through 34454315
                    // counts as inside the body. A lower target wraps to a large value and falls
                    // through to the indirect jump.
                    if (target - 34454150u < 166u) throw Recomp.JumpError("FUN_020DBA84", 34454242u, r14_add);
                    uint returnTo = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_add);
                    Recomp.TailJump(ctx, returnTo, retAddr);
                }
                // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14_add & 1u) << 5), 0xFF);
                return;

                L_020DBAE4:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34454240u, 3, true);
                // Stores R5 at 81 << 8 = 20736. This is reached from the zero-result branch, from
                // a resume, or from a popped-address match.
                ctx.R0 = 81u;
                ctx.R0 = ctx.R0 << 8;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + ctx.R0, ctx.R5);

                L_020DBAEA:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34454240u, 5, true);
                ctx.R0 = 81u;
                ctx.R0 = ctx.R0 << 8;
                // The word at offset 20736 gates the rest: zero goes straight to the epilogue at
                // L_020DBB14, and any other value leads to the three calls below.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + ctx.R0);
                uint r0 = ctx.R0;
                uint r0_0_82 = 0u;
                uint r0_cmp = r0 - r0_0_82;
                ctx.N = (int)r0_cmp < 0;
                ctx.Z = r0_cmp == 0u;
                ctx.C = r0 >= r0_0_82;
                ctx.V = (int)((r0 ^ r0_0_82) & (r0 ^ r0_cmp)) < 0;
                if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34454292u, true); goto L_020DBB14; }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34454240u, 3, true);
                uint r5_src = ctx.R5;
                uint r0_0_83 = 0u;
                // Adding zero passes R5 to FUN_020DAFB8 in R0; N and Z follow R5, and C and V come
                // out false.
                uint r0_0_84 = r5_src + r0_0_83;
                ctx.N = (int)r0_0_84 < 0;
                ctx.Z = r0_0_84 == 0u;
                ctx.C = r0_0_84 < r5_src;
                ctx.V = (int)((r5_src ^ r0_0_84) & (r0_0_83 ^ r0_0_84)) < 0;
                ctx.R0 = r0_0_84;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34451384u, true);
                ctx.R14 = 34454267u;
                Recomp.PushActiveCall(34454266u);
                Funcs.FUN_020DAFB8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34454266u)) return;

                L_020DBAFA:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34454240u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34454272u, 5, true);
                uint r0_src = ctx.R0;
                uint r1_and = 0u;
                uint r0_and = r0_src + r1_and;
                ctx.C = r0_and < r0_src;
                ctx.V = (int)((r0_src ^ r0_and) & (r1_and ^ r0_and)) < 0;
                // The result of FUN_020DAFB8 becomes R3 for FUN_0200C488. That call also receives
                // 30 in the reserved stack word, 3 in R1 and 17 in R2.
                ctx.R3 = r0_and;
                ctx.R0 = 30u;
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34454312u);
                // R0 is 34454149, the entry address given to NoteEntry with bit 0 set.
                ctx.R0 = 34454149u;
                ctx.R1 = 3u;
                uint r2_imm = 17u;
                ctx.N = (int)r2_imm < 0;
                ctx.Z = r2_imm == 0u;
                ctx.R2 = r2_imm;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33604744u, true);
                ctx.R14 = 34454283u;
                Recomp.PushActiveCall(34454282u);
                Funcs.FUN_0200C488(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34454282u)) return;

                L_020DBB0A:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34454272u, 5, true);
                // FUN_0200C488's result moves to R2, and FUN_020DB294 is then called with R0 =
                // structure base and R1 = 30.
                ctx.R2 = ctx.R0;
                uint r0_add = ctx.R4;
                uint r1_zero = 0u;
                uint r0_add_2 = r0_add + r1_zero;
                ctx.C = r0_add_2 < r0_add;
                ctx.V = (int)((r0_add ^ r0_add_2) & (r1_zero ^ r0_add_2)) < 0;
                ctx.R0 = r0_add_2;
                uint r1_imm = 30u;
                ctx.N = (int)r1_imm < 0;
                ctx.Z = r1_imm == 0u;
                ctx.R1 = r1_imm;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34452116u, true);
                ctx.R14 = 34454293u;
                Recomp.PushActiveCall(34454292u);
                Funcs.FUN_020DB294(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34454292u)) return;

                L_020DBB14:
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34454272u, 2, true);
                // This is the same epilogue as after L_020DBAE0, but with its own JumpError
                // address, so an error names the exit that raised it.
                ctx.R13 = ctx.R13 + 4;
                uint r1_pop2 = ctx.R13;
                uint r2_pop2 = r1_pop2;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(r2_pop2);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(r2_pop2 + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(r2_pop2 + 8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(r2_pop2 + 12);
                uint r14_pop2 = NTRModern.ARM9.Memory.Read32(r2_pop2 + 16);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r2_pop2, 5, false);
                ctx.R13 = r1_pop2 + 20;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r14_pop2, (r14_pop2 & 1u) != 0u);
                if ((r14_pop2 & 0xFFFFFFFEu) != retAddr)
                {
                    uint target2 = r14_pop2 & 0xFFFFFFFEu;
                    switch (target2)
                    {
                        case 34454182u: goto L_020DBAA6;
                        case 34454212u: goto L_020DBAC4;
                        case 34454244u: goto L_020DBAE4;
                        case 34454250u: goto L_020DBAEA;
                        case 34454292u: goto L_020DBB14;
                    }
                    if (target2 - 34454150u < 166u) throw Recomp.JumpError("FUN_020DBA84", 34454294u, r14_pop2);
                    uint returnTo2 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_pop2);
                    Recomp.TailJump(ctx, returnTo2, retAddr);
                }
                // As at the first exit, the Thumb bit follows bit 0 of the popped address before
                // the function returns.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14_pop2 & 1u) << 5), 0xFF);
            }
        }
    }
}
