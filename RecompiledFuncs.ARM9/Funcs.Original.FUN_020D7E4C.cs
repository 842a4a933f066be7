/*
 * Runs a guarded setup of the state block at 0x0227B4C0 on the emulated CPU context. When the
 * halfword at +0x14 is already nonzero it returns 0 at once. Otherwise it clears fields of that
 * block and of 0x0227B580, calls FUN_01FF98E8 three times and FUN_0200E480 three times with a
 * buffer address in R0, 0 in R1 and a size in R2, then calls FUN_0200B424. Only when FUN_0200B424
 * returns 2 does it set +0x14 to 1 and return 1; any other result returns 0 and leaves +0x14 at 0,
 * so the next call runs the whole setup again. R3–R7 and the return address live in a 24-byte
 * frame, and each call site can be re-entered through the pending-resume table.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            // Address: 0x020d7e4c
            public static void FUN_020D7E4C(RecompContext ctx) {
                Recomp.NoteEntry(34438732U);
                // The caller's return address with the Thumb bit cleared; each epilogue compares
                // the popped address against it to choose between a plain return and a jump.
                uint ret = ctx.R14 & ~1u;
                // After an unwind, jump straight to the label whose address is the pending resume
                // point. Each decimal constant is its label's address, e.g. 34438746 = 0x020D7E5A.
                // The list holds the return address of every call plus the branch targets, and the
                // first successful take wins.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34438746U)) goto L_020d7e5a;
                    if (Recomp.TakePendingResume(34438756U)) goto L_020d7e64;
                    if (Recomp.TakePendingResume(34438790U)) goto L_020d7e86;
                    if (Recomp.TakePendingResume(34438800U)) goto L_020d7e90;
                    if (Recomp.TakePendingResume(34438810U)) goto L_020d7e9a;
                    if (Recomp.TakePendingResume(34438840U)) goto L_020d7eb8;
                    if (Recomp.TakePendingResume(34438850U)) goto L_020d7ec2;
                    if (Recomp.TakePendingResume(34438860U)) goto L_020d7ecc;
                    if (Recomp.TakePendingResume(34438874U)) goto L_020d7eda;
                    if (Recomp.TakePendingResume(34438882U)) goto L_020d7ede;
                    if (Recomp.TakePendingResume(34438888U)) goto L_020d7ee8;
                    if (Recomp.TakePendingResume(34438890U)) goto L_020d7eec;
                    if (Recomp.TakePendingResume(34438898U)) goto L_020d7ef2;
                }
                // The block's fetch cost is added before the event check, so HandleEvents sees
                // this block's cycles; events are checked only at entry.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7E40, 5, true);
                Recomp.NoteBlock(ctx, 34438732U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34438732U);
                // Pushes R3, R4, R5, R6, R7 and R14 at SP-24 up to SP-4, then lowers R13; all
                // three epilogues read them back at the same offsets, so this layout and the
                // 24-byte adjustment must stay in step with them.
                uint tmp15 = ctx.R13;
                uint addr = tmp15 - 24;
                Memory.Write32(addr, ctx.R3);
                Memory.Write32(addr + 4, ctx.R4);
                Memory.Write32(addr + 8, ctx.R5);
                Memory.Write32(addr + 12, ctx.R6);
                Memory.Write32(addr + 16, ctx.R7);
                Memory.Write32(addr + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
                ctx.R13 = tmp15 - 24;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7EFC);
                ctx.R0 = 0x0227B4C0;
                // Acts as CMP R1, #0 on the halfword at 0x0227B4C0 + 0x14; C and V are set as a
                // subtraction would set them, though only Z is tested.
                ctx.R1 = Loads.Halfword(ctx.R0 + 0x14);
                uint tmp20 = ctx.R1;
                uint tmp1 = 0x00000000u;
                uint tmp22 = tmp20 - tmp1;
                ctx.Z = tmp22 == 0;
                ctx.C = (tmp20 >= tmp1);
                ctx.V = ((int)((tmp20 ^ tmp1) & (tmp20 ^ tmp22)) < 0);
                // Zero means the success path at L_020d7ef2 has not stored 1 there yet, so setup
                // runs; nonzero falls through to return 0 without writing anything.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7E5A, true);
                    goto L_020d7e5a;
                }
                // Early exit: R0 = 0 with N and Z set as MOVS would set them, then the shared pop
                // sequence.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D7E40, 2, true);
                uint tmp23 = 0u;
                ctx.N = (int)tmp23 < 0;
                ctx.Z = (tmp23 == 0u);
                ctx.R0 = tmp23;
                uint tmp24 = ctx.R13;
                uint tmp26 = tmp24;
                ctx.R3 = Memory.Read32(tmp26);
                ctx.R4 = Memory.Read32(tmp26 + 4);
                ctx.R5 = Memory.Read32(tmp26 + 8);
                ctx.R6 = Memory.Read32(tmp26 + 12);
                ctx.R7 = Memory.Read32(tmp26 + 16);
                uint tmp27 = Memory.Read32(tmp26 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp26, 6, false);
                ctx.R13 = tmp24 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp27, (tmp27 & 1) != 0);
                // A popped address equal to ret is a normal return. Otherwise an address on a
                // label of this function jumps there. An address inside 0x020D7E4E..0x020D7F27
                // (34438734 plus 218 bytes) that is not a label throws; e.g. 0x020D7E50 gives 2,
                // which is below 218. Because the subtraction is unsigned, addresses below the
                // range wrap to huge values and fail the test. Anything else goes through
                // IndirectJump, then TailJump back toward ret.
                if ((tmp27 & ~1u) != ret) {
                    uint tmpS0 = tmp27 & ~1u;
                    if (tmpS0 == 34438746U) goto L_020d7e5a;
                    if (tmpS0 == 34438756U) goto L_020d7e64;
                    if (tmpS0 == 34438888U) goto L_020d7ee8;
                    if (tmpS0 == 34438890U) goto L_020d7eec;
                    if (tmpS0 == 34438898U) goto L_020d7ef2;
                    if ((tmp27 & ~1u) - 34438734U < 218U) throw Recomp.JumpError("FUN_020D7E4C", 34438744U, tmp27);
                    uint ra=ctx.R14; Recomp.IndirectJump(ctx, tmp27); Recomp.TailJump(ctx, ra, ret);
                }
                // Copies bit 0 of the popped return address into CPSR bit 5,
                // the Thumb state bit.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp27 & 0x1u) << 5), 255);
                return;
                L_020d7e5a: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7E40, 3, true);
                // The word at +0x24 is written below only when it reads zero, so a value already
                // present is kept.
                ctx.R1 = Loads.Word(ctx.R0 + 0x24);
                uint tmp7 = ctx.R1;
                uint tmp8 = 0x00000000u;
                uint tmp9 = tmp7 - tmp8;
                ctx.Z = tmp9 == 0;
                ctx.V = ((int)((tmp7 ^ tmp8) & (tmp7 ^ tmp9)) < 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7E64, true);
                    goto L_020d7e64;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7E60, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7F00);
                // 0x020D7F29 is FUN_020D7F28's address with bit 0 set, its Thumb-state form,
                // stored as the word at +0x24.
                ctx.R1 = 0x020D7F29;
                Memory.Write32(ctx.R0 + 0x24, ctx.R1);
                L_020d7e64: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7E60, 14, true) + CPUTiming.FetchCycles(0x020D7E80, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7EFC);
                // From here R4 holds the block base, R5 holds 0 and R6 holds 1. They serve as
                // store values, and R5 later decides between the success and failure returns.
                ctx.R4 = 0x0227B4C0;
                ctx.R5 = 0x0;
                Memory.Write32(ctx.R4 + 0x4c, ctx.R5);
                Memory.Write32(ctx.R4 + 0x20, ctx.R5);
                Memory.Write32(ctx.R4 + 0x40, ctx.R5);
                ctx.R6 = 0x1;
                // Halfword +0x12 gets 0 and halfword +0xe gets 1.
                Memory.Write16(ctx.R4 + 0x12, (ushort)(ctx.R5));
                Memory.Write16(ctx.R4 + 0xe, (ushort)(ctx.R6));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7F04);
                ctx.R0 = 0x0227B580;
                Memory.Write32(ctx.R4 + 0x18, ctx.R5);
                // Clears the word at 0x0227B580 and the halfword at 0x0227B584.
                Memory.Write32(ctx.R0 + 0x0, ctx.R5);
                Memory.Write16(ctx.R0 + 0x4, (ushort)(ctx.R5));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7F08);
                ctx.R0 = 0x0227BE40;
                ctx.R1 = 0x0;
                // LSLS R2, R6, #10 gives R2 = 1 << 10 = 0x400. C takes bit 22 of R6, the last bit
                // shifted out, which is 0 for R6 = 1.
                uint tmp28 = ctx.R6 << 10;
                ctx.N = (int)tmp28 < 0;
                ctx.Z = (tmp28 == 0u);
                ctx.C = ((ctx.R6 & 0x400000u) != 0u);
                ctx.R2 = tmp28;
                Scheduler.Cycles += 2;
                // R14 carries the return address with bit 0 set (0x020D7E87), while PushActiveCall
                // and TryResumeAt use it without that bit (0x020D7E86 = 34438790).
                ctx.R14 = 0x020d7e87;
                Recomp.PushActiveCall(34438790U);
                Funcs.FUN_01FF98E8(ctx);
                Recomp.PopActiveCall();
                // If a callee started an unwind, leave now unless this call site is the resume
                // target; when it is, execution continues at the label below.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34438790U)) return;
                L_020d7e86: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7E80, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7F0C);
                ctx.R0 = 0x0227B620;
                ctx.R1 = 0x0;
                // Second FUN_01FF98E8 call: R0 = 0x0227B620, R1 = 0, R2 = 0xC0.
                uint tmp29 = 0xc0;
                ctx.N = (int)tmp29 < 0;
                ctx.Z = (tmp29 == 0u);
                ctx.R2 = tmp29;
                Scheduler.Cycles += 2;
                ctx.R14 = 0x020d7e91;
                Recomp.PushActiveCall(34438800U);
                Funcs.FUN_01FF98E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34438800U)) return;
                L_020d7e90: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7E80, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7F10);
                ctx.R0 = 0x0227B554;
                ctx.R1 = 0x0;
                // Third FUN_01FF98E8 call: R0 = 0x0227B554, R1 = 0, R2 = 0x18.
                uint tmp30 = 0x18;
                ctx.N = (int)tmp30 < 0;
                ctx.Z = (tmp30 == 0u);
                ctx.R2 = tmp30;
                Scheduler.Cycles += 2;
                ctx.R14 = 0x020d7e9b;
                Recomp.PushActiveCall(34438810U);
                Funcs.FUN_01FF98E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34438810U)) return;
                L_020d7e9a: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7E80, 3, true) + CPUTiming.FetchCycles(0x020D7EA0, 12, true);
                // Clears words +0x3c, +0x5c and +0x60 and halfword +0x8 of the block.
                Memory.Write32(ctx.R4 + 0x3c, ctx.R5);
                Memory.Write16(ctx.R4 + 0x8, (ushort)(ctx.R5));
                Memory.Write32(ctx.R4 + 0x5c, ctx.R5);
                ctx.R0 = 0xfa;
                ctx.R7 = 0x82;
                // R7 = 0x82 << 4 = 0x820 (2080). R7 keeps this value for the first and third
                // FUN_0200E480 calls.
                ctx.R7 = ctx.R7 << 4;
                Memory.Write32(ctx.R4 + 0x60, ctx.R5);
                // R0 = 0xFA << 2 = 1000, stored as the halfword at +0xc before R0 is reloaded with
                // the buffer address.
                ctx.R0 = ctx.R0 << 2;
                Memory.Write16(ctx.R4 + 0xc, (ushort)(ctx.R0));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7F14);
                ctx.R0 = 0x0227CA60;
                ctx.R1 = 0x0;
                uint tmp35 = ctx.R7;
                uint tmp36 = 0x00000000u;
                // ADDS R2, R7, #0 copies R7 into R2 with flags. R2 = 0x820, and C and V stay clear
                // because adding 0 can neither carry nor overflow.
                uint tmp37 = tmp35 + tmp36;
                ctx.N = (int)tmp37 < 0;
                ctx.Z = (tmp37 == 0u);
                ctx.C = (tmp37 < tmp35);
                ctx.V = ((int)((tmp35 ^ tmp37) & (tmp36 ^ tmp37)) < 0);
                ctx.R2 = tmp37;
                // Halfword +0x2 is cleared between argument setup and the call; the store leaves
                // R0, R1 and R2 unchanged.
                Memory.Write16(ctx.R4 + 0x2, (ushort)(ctx.R5));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200e480, true);
                ctx.R14 = 0x020d7eb9;
                Recomp.PushActiveCall(34438840U);
                Funcs.FUN_0200E480(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34438840U)) return;
                L_020d7eb8: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7EA0, 4, true) + CPUTiming.FetchCycles(0x020D7EC0, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7F18);
                ctx.R0 = 0x0227B880;
                ctx.R1 = 0x0;
                // R2 = 1 << 9 = 0x200 for the buffer at 0x0227B880. C takes bit 23 of R6, which is
                // 0.
                uint tmp38 = ctx.R6 << 9;
                ctx.N = (int)tmp38 < 0;
                ctx.Z = (tmp38 == 0u);
                ctx.C = ((ctx.R6 & 0x800000u) != 0u);
                ctx.R2 = tmp38;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200e480, true);
                ctx.R14 = 0x020d7ec3;
                Recomp.PushActiveCall(34438850U);
                Funcs.FUN_0200E480(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34438850U)) return;
                L_020d7ec2: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7EC0, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7F1C);
                ctx.R0 = 0x0227C240;
                ctx.R1 = 0x0;
                // Third FUN_0200E480 call: R0 = 0x0227C240 and R2 = 0x820 again, read from R7.
                uint tmp39 = ctx.R7;
                uint tmp40 = 0x00000000u;
                uint tmp41 = tmp39 + tmp40;
                ctx.N = (int)tmp41 < 0;
                ctx.Z = (tmp41 == 0u);
                ctx.C = (tmp41 < tmp39);
                ctx.V = ((int)((tmp39 ^ tmp41) & (tmp40 ^ tmp41)) < 0);
                ctx.R2 = tmp41;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200e480, true);
                ctx.R14 = 0x020d7ecd;
                Recomp.PushActiveCall(34438860U);
                Funcs.FUN_0200E480(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34438860U)) return;
                L_020d7ecc: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7EC0, 7, true);
                ctx.R0 = 0x3;
                // Word +0x1c becomes 3 before FUN_0200B424 runs. The failure path below overwrites
                // it with 10, and FUN_020D7F28 can set it to 9.
                Memory.Write32(ctx.R4 + 0x1c, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7F20);
                ctx.R0 = 0x0227D280;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7F24);
                // R1 = 0x020D7F41, an address with bit 0 set just past FUN_020D7F28's range,
                // passed with R0 = 0x0227D280 and R2 = 2.
                ctx.R1 = 0x020D7F41;
                uint tmp42 = 0x2;
                ctx.N = (int)tmp42 < 0;
                ctx.Z = (tmp42 == 0u);
                ctx.R2 = tmp42;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200B424, true);
                ctx.R14 = 0x020d7edb;
                Recomp.PushActiveCall(34438874U);
                Funcs.FUN_0200B424(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34438874U)) return;
                L_020d7eda: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7EC0, 2, true);
                uint tmp43 = ctx.R0;
                uint tmp44 = 0x2;
                // CMP R0, #2 on FUN_0200B424's result. A result of 2 goes to L_020d7ee8, which
                // copies 1 from R6 into R5. Any other value calls FUN_020D71AC and stores 10 at
                // +0x1c.
                uint tmp45 = tmp43 - tmp44;
                ctx.N = (int)tmp45 < 0;
                ctx.Z = tmp45 == 0;
                ctx.C = tmp43 >= tmp44;
                ctx.V = ((int)((tmp43 ^ tmp44) & (tmp43 ^ tmp45)) < 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7EE8, true);
                    goto L_020d7ee8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7EC0, 1, true) + CPUTiming.FetchCycles(0x020D7EE0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D71AC, true);
                ctx.R14 = 0x020d7ee3;
                Recomp.PushActiveCall(34438882U);
                Funcs.FUN_020D71AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34438882U)) return;
                L_020d7ede: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7EE0, 3, true);
                ctx.R0 = 0xa;
                Memory.Write32(ctx.R4 + 0x1c, ctx.R0);
                // Jumping past the R5 = R6 copy leaves R5 as the callees left it; it was set to 0
                // at L_020d7e64.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7EEA, true);
                goto L_020d7eec;
                L_020d7ee8: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7EE0, 1, true);
                // Success marker: R5 = 1, taken from R6.
                ctx.R5 = ctx.R6;
                L_020d7eec: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7EE0, 2, true);
                uint tmp46 = ctx.R5;
                uint tmp47 = 0x00000000u;
                uint tmp48 = tmp46 - tmp47;
                ctx.Z = tmp48 == 0;
                ctx.C = (tmp46 >= tmp47);
                ctx.V = ((int)((tmp46 ^ tmp47) & (tmp46 ^ tmp48)) < 0);
                // A nonzero R5 takes the success path. A zero R5 returns 0 and leaves +0x14 at 0,
                // so the next call repeats the setup.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7EF2, true);
                    goto L_020d7ef2;
                }
                // Failure exit: R0 = 0, then the same pop and return dispatch as the early exit.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D7EE0, 2, true);
                uint tmp49 = 0u;
                ctx.N = (int)tmp49 < 0;
                ctx.Z = (tmp49 == 0u);
                ctx.R0 = tmp49;
                uint tmp50 = ctx.R13;
                uint tmp52 = tmp50;
                ctx.R3 = Memory.Read32(tmp52);
                ctx.R4 = Memory.Read32(tmp52 + 4);
                ctx.R5 = Memory.Read32(tmp52 + 8);
                ctx.R6 = Memory.Read32(tmp52 + 12);
                ctx.R7 = Memory.Read32(tmp52 + 16);
                uint tmp53 = Memory.Read32(tmp52 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp52, 6, false);
                ctx.R13 = tmp50 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp53, (tmp53 & 1) != 0);
                if ((tmp53 & ~1u) != ret) {
                    uint tmpS1 = tmp53 & ~1u;
                    if (tmpS1 == 34438746U) goto L_020d7e5a;
                    if (tmpS1 == 34438756U) goto L_020d7e64;
                    if (tmpS1 == 34438888U) goto L_020d7ee8;
                    if (tmpS1 == 34438890U) goto L_020d7eec;
                    if (tmpS1 == 34438898U) goto L_020d7ef2;
                    // Same checks as the first epilogue; only the address reported by JumpError
                    // differs.
                    if ((tmp53 & ~1u) - 34438734U < 218U) throw Recomp.JumpError("FUN_020D7E4C", 34438896U, tmp53);
                    uint rb=ctx.R14; Recomp.IndirectJump(ctx, tmp53); Recomp.TailJump(ctx, rb, ret);
                }
                // Copies bit 0 of the popped address into CPSR bit 5, the Thumb state bit.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp53 & 0x1u) << 5), 255);
                return;
                L_020d7ef2: ;
                // Success exit: stores 1 at halfword 0x0227B4C0 + 0x14, so later calls take the
                // early return, and returns R0 = 1.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D7EE0, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7EFC);
                ctx.R1 = 0x0227B4C0;
                uint tmp54 = 0x01;
                ctx.N = (int)tmp54 < 0;
                ctx.Z = (tmp54 == 0u);
                ctx.R0 = tmp54;
                Memory.Write16(ctx.R1 + 0x14, (ushort)(ctx.R0));
                uint tmp55 = ctx.R13;
                uint tmp57 = tmp55;
                ctx.R3 = Memory.Read32(tmp57);
                ctx.R4 = Memory.Read32(tmp57 + 4);
                ctx.R5 = Memory.Read32(tmp57 + 8);
                ctx.R6 = Memory.Read32(tmp57 + 12);
                ctx.R7 = Memory.Read32(tmp57 + 16);
                uint tmp58 = Memory.Read32(tmp57 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp57, 6, false);
                ctx.R13 = tmp55 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp58, (tmp58 & 1) != 0);
                if ((tmp58 & ~1u) != ret) {
                    uint tmpS2 = tmp58 & ~1u;
                    if (tmpS2 == 34438746U) goto L_020d7e5a;
                    if (tmpS2 == 34438756U) goto L_020d7e64;
                    if (tmpS2 == 34438888U) goto L_020d7ee8;
                    if (tmpS2 == 34438890U) goto L_020d7eec;
                    if (tmpS2 == 34438898U) goto L_020d7ef2;
                    if ((tmp58 & ~1u) - 34438734U < 218U) throw Recomp.JumpError("FUN_020D7E4C", 34438904U, tmp58);
                    uint rc=ctx.R14; Recomp.IndirectJump(ctx, tmp58); Recomp.TailJump(ctx, rc, ret);
                }
                // Thumb bit from the popped address, as in the other two epilogues.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp58 & 0x1u) << 5), 255);
            }
        }
    }
}
