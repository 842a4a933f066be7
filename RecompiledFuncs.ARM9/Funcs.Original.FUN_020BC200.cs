/*
 * Runs a guest ARM Thumb routine on the ARM9 context. It takes an object pointer in R0, fills many
 * fields of that object and returns the same pointer in R0. The fields get constants, table-driven
 * values, rescaled coordinate-like records and handles returned by other guest routines. Guest
 * registers, flags, the guest stack and memory live in ctx and Memory, so every step reads and
 * writes them instead of C# locals. Each block charges its fetch, load and jump costs to
 * Scheduler.Cycles, and HandleEvents runs at block heads once NextEvent is reached. Every call and
 * loop head has a resume label that the pending-resume dispatch at entry can jump to, and every
 * call is followed by an unwinding check that may end the method early.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Expects R0 to hold the object base, R13 to point at a guest stack with at least
            /// 0x100 bytes free below it, and R14 to hold the caller's return address with bit 0
            /// marking Thumb. On a normal finish R0 equals the incoming R0, R3–R7 and R13 are
            /// restored, and CPSR's Thumb bit follows the popped return address.
            /// </summary>
            public static void FUN_020BC200(RecompContext ctx) {
                NoteEntry(0x020BC200);
                // The caller's return address with bit 0 cleared, kept so the epilogue can tell a
                // plain return from a redirected one. For example, R14 = 0x020A1235 gives
                // 0x020A1234. It is computed before the resume dispatch, so it also holds on
                // re-entry through a resume label.
                uint savedTargetBeforeFrame = ctx.R14 & 0xFFFFFFFEu;
                // On a pending resume, the first label that TakePendingResume accepts is jumped to
                // directly, skipping the prologue and every step before that label. The guest
                // registers and guest stack must already hold the state of that point, because
                // nothing here rebuilds them.
                if (HasPendingResume) {
                    if (TakePendingResume(0x020BC20A)) goto resume_0x020BC20A;
                    if (TakePendingResume(0x020BC226)) goto resume_0x020BC226;
                    if (TakePendingResume(0x020BC24C)) goto resume_0x020BC24C;
                    if (TakePendingResume(0x020BC250)) goto resume_0x020BC250;
                    if (TakePendingResume(0x020BC272)) goto resume_0x020BC272;
                    if (TakePendingResume(0x020BC27A)) goto resume_0x020BC27A;
                    if (TakePendingResume(0x020BC284)) goto resume_0x020BC284;
                    if (TakePendingResume(0x020BC292)) goto resume_0x020BC292;
                    if (TakePendingResume(0x020BC2A2)) goto resume_0x020BC2A2;
                    if (TakePendingResume(0x020BC2E0)) goto resume_0x020BC2E0;
                    if (TakePendingResume(0x020BC30C)) goto resume_0x020BC30C;
                    if (TakePendingResume(0x020BC32E)) goto resume_0x020BC32E;
                    if (TakePendingResume(0x020BC35E)) goto resume_0x020BC35E;
                    if (TakePendingResume(0x020BC36C)) goto resume_0x020BC36C;
                    if (TakePendingResume(0x020BC382)) goto resume_0x020BC382;
                    if (TakePendingResume(0x020BC388)) goto resume_0x020BC388;
                    if (TakePendingResume(0x020BC3A8)) goto resume_0x020BC3A8;
                    if (TakePendingResume(0x020BC3B0)) goto resume_0x020BC3B0;
                    if (TakePendingResume(0x020BC3BA)) goto resume_0x020BC3BA;
                    if (TakePendingResume(0x020BC3D0)) goto resume_0x020BC3D0;
                    if (TakePendingResume(0x020BC3D8)) goto resume_0x020BC3D8;
                    if (TakePendingResume(0x020BC3E0)) goto resume_0x020BC3E0;
                    if (TakePendingResume(0x020BC3EC)) goto resume_0x020BC3EC;
                    if (TakePendingResume(0x020BC40E)) goto resume_0x020BC40E;
                    if (TakePendingResume(0x020BC41C)) goto resume_0x020BC41C;
                    if (TakePendingResume(0x020BC42C)) goto resume_0x020BC42C;
                    if (TakePendingResume(0x020BC43A)) goto resume_0x020BC43A;
                    if (TakePendingResume(0x020BC442)) goto resume_0x020BC442;
                    if (TakePendingResume(0x020BC450)) goto resume_0x020BC450;
                    if (TakePendingResume(0x020BC45E)) goto resume_0x020BC45E;
                    if (TakePendingResume(0x020BC46E)) goto resume_0x020BC46E;
                    if (TakePendingResume(0x020BC476)) goto resume_0x020BC476;
                    if (TakePendingResume(0x020BC482)) goto resume_0x020BC482;
                    if (TakePendingResume(0x020BC48A)) goto resume_0x020BC48A;
                    if (TakePendingResume(0x020BC4A6)) goto resume_0x020BC4A6;
                    if (TakePendingResume(0x020BC4B2)) goto resume_0x020BC4B2;
                    if (TakePendingResume(0x020BC4BA)) goto resume_0x020BC4BA;
                    if (TakePendingResume(0x020BC4C0)) goto resume_0x020BC4C0;
                    if (TakePendingResume(0x020BC4CC)) goto resume_0x020BC4CC;
                    if (TakePendingResume(0x020BC4D4)) goto resume_0x020BC4D4;
                    if (TakePendingResume(0x020BC4E0)) goto resume_0x020BC4E0;
                    if (TakePendingResume(0x020BC4E6)) goto resume_0x020BC4E6;
                }
                // The entry block charges five instruction fetches and records itself. It lets due
                // scheduler events run before any guest register or memory is changed.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC200, 5, true);
                NoteBlock(ctx, 0x020BC200);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BC200);
                // The push stores R3, R4, R5, R6, R7 and R14 in ascending order at SP-0x18 through
                // SP-0x04. The pop at the end reads the same offsets in the same order. The
                // sequential-access saving is subtracted because six words go to consecutive
                // addresses.
                uint r13_38 = ctx.R13;
                uint r13_39 = r13_38 - 0x18;
                Memory.Write32(r13_39 + 0x0u, ctx.R3);
                Memory.Write32(r13_39 + 0x4u, ctx.R4);
                Memory.Write32(r13_39 + 0x8u, ctx.R5);
                Memory.Write32(r13_39 + 0xCu, ctx.R6);
                Memory.Write32(r13_39 + 0x10u, ctx.R7);
                Memory.Write32(r13_39 + 0x14u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_39, 6, true);
                // SP drops 0x18 for the saved registers and then 0xE8 for locals, 0x100 in total.
                // For example, SP = 0x027E3F00 leaves the saved words at 0x027E3EE8 and the locals
                // at 0x027E3E00. Offsets SP+0x00 to SP+0x44 hold scratch values for the loops, and
                // SP+0x48 is the block passed to FUN_0202E01C and its companions.
                ctx.R13 = r13_38 - 0x18;
                ctx.R13 = ctx.R13 - 0xE8;
                // R4 = R0 + 0, with flags set as an adds would set them. R4 is the object base for
                // the whole routine and is returned in R0 at the end. The code relies on callees
                // leaving R4–R7 unchanged, as the ARM calling convention requires.
                uint r0_28 = ctx.R0;
                uint imm_19 = 0u;
                uint result_10 = r0_28 + imm_19;
                ctx.N = (int)result_10 < 0;
                ctx.Z = result_10 == 0u;
                ctx.C = result_10 < r0_28;
                ctx.V = (int)((r0_28 ^ result_10) & (imm_19 ^ result_10)) < 0;
                ctx.R4 = result_10;
                // Every guest call follows one pattern. The jump is charged, then R14 is set to
                // the resume address with bit 0 set so the callee returns in Thumb state
                // (0x020BC20A | 1). The call site is pushed on the active-call list for the
                // duration of the call. FUN_02025094 receives R0 unchanged, which is still the
                // object pointer.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025094, true);
                ctx.R14 = 0x020BC20Bu;
                PushActiveCall(0x020BC20A);
                Funcs.FUN_02025094(ctx);
                PopActiveCall();
                // While an unwind is in progress, TryResumeAt decides whether execution continues
                // at this call site. If it does not, the method returns at once, without running
                // the epilogue, and leaves the guest stack frame in place for the unwinder.
                if (IsUnwinding && !TryResumeAt(0x020BC20A)) return;
                resume_0x020BC20A:;
                // Fetch costs are charged per 32-byte aligned address range. The 14 instructions
                // after the call span 0x020BC200 and 0x020BC220, so they are charged as two parts.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC200, 11, true) + CPUTiming.FetchCycles(0x020BC220, 3, true);
                // Each constant load charges a word read at the address where the constant is
                // stored, while the value is written here as an immediate. Three constant words go
                // into the object: one at +0x000, one at +0x698 and one at +0x6AC, which is 0x698
                // + 0x14.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC4EC);
                ctx.R0 = 0x0210C8BCu;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC4F0);
                ctx.R7 = 0x698u;
                Memory.Write32(ctx.R4, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC4F4);
                ctx.R0 = 0x0210C8ACu;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC4F8);
                ctx.R1 = 0x0210C89Cu;
                Memory.Write32(ctx.R4 + ctx.R7, ctx.R0);
                ctx.R0 = ctx.R7;
                ctx.R0 += 0x14u;
                Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC4FC);
                // R6 = 0x7EC is the base offset for the next group of fields and survives the
                // call. FUN_02058088 receives R0 = R4 + 0x7EC and R1 = 0x0210C79B.
                ctx.R6 = 0x7ecu;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC500);
                ctx.R1 = 0x0210C79Bu;
                uint r4_3 = ctx.R4;
                uint r6_1 = ctx.R6;
                uint result_11 = r4_3 + r6_1;
                ctx.N = (int)result_11 < 0;
                ctx.Z = result_11 == 0u;
                ctx.C = result_11 < r4_3;
                ctx.V = (int)((r4_3 ^ result_11) & (r6_1 ^ result_11)) < 0;
                ctx.R0 = result_11;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02058088, true);
                ctx.R14 = 0x020BC227u;
                PushActiveCall(0x020BC226);
                Funcs.FUN_02058088(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC226)) return;
                resume_0x020BC226:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC220, 13, true) + CPUTiming.FetchCycles(0x020BC240, 6, true);
                // With R6 still 0x7EC, the stores set the word at +0x80C to 1 and the words at
                // +0x800, +0x804 and +0x808 to 0. The offset 0x800 comes from R1 << 11 while R1 is
                // 1, and R5 = 0 supplies each zero.
                ctx.R0 = ctx.R6;
                ctx.R2 = 0x4fu;
                ctx.R1 = 1u;
                ctx.R0 += 0x20u;
                Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
                ctx.R5 = 0u;
                ctx.R0 = ctx.R1 << 0xB;
                Memory.Write32(ctx.R4 + ctx.R0, ctx.R5);
                ctx.R0 = ctx.R6;
                ctx.R0 += 0x18u;
                // R7 grows from 0x698 to 0x6B0. The call arguments become R0 = 0, R1 = R4 + 0x6B0
                // and R2 = 0x4F << 2 = 0x13C.
                ctx.R7 += 0x18u;
                Memory.Write32(ctx.R4 + ctx.R0, ctx.R5);
                ctx.R6 += 0x1Cu;
                ctx.R0 = 0u;
                uint r4_5 = ctx.R4;
                uint r7_3 = ctx.R7;
                uint result_15 = r4_5 + r7_3;
                ctx.V = (int)((r4_5 ^ result_15) & (r7_3 ^ result_15)) < 0;
                ctx.R1 = result_15;
                uint r2_23 = ctx.R2 << 2;
                ctx.N = (int)r2_23 < 0;
                ctx.Z = r2_23 == 0u;
                // LSL #2 shifts bit 30 of the old R2 out last, so C takes that bit. For 0x4F it is
                // 0.
                ctx.C = (ctx.R2 & 0x40000000u) != 0u;
                ctx.R2 = r2_23;
                Memory.Write32(ctx.R4 + ctx.R6, ctx.R5);
                // This call charges a fixed 2 cycles instead of a JumpCycles lookup. After it, R5
                // is still 0.
                Scheduler.Cycles += 2L;
                ctx.R14 = 0x020BC24Du;
                PushActiveCall(0x020BC24C);
                Funcs.FUN_01FF97D0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC24C)) return;
                resume_0x020BC24C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC240, 2, true);
                // R6 becomes the zero to store and R0 the stride of 12 bytes. R5 is reused as the
                // loop index from 0.
                ctx.R6 = ctx.R5;
                ctx.R0 = 0xCu;
                resume_0x020BC250:;
                // This is the loop head. The loop zeroes three words at +0x18, +0x1C and +0x20 of
                // each 12-byte entry i, starting at R4 + i*12. For example, i = 2 gives R1 = R4 +
                // 24 and writes +0x30, +0x34 and +0x38. Its 128 entries cover R4+0x18 to R4+0x617,
                // so the next region starts at 0x618.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC240, 8, true) + CPUTiming.FetchCycles(0x020BC260, 1, true);
                NoteBlock(ctx, 0x020BC250);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BC250);
                ctx.R1 = ctx.R5;
                uint r0_96 = ctx.R0 * ctx.R1;
                ctx.R1 = r0_96;
                ctx.R1 = ctx.R4 + ctx.R1;
                Memory.Write32(ctx.R1 + 0x18u, ctx.R6);
                Memory.Write32(ctx.R1 + 0x1Cu, ctx.R6);
                ctx.R5 += 0x1u;
                Memory.Write32(ctx.R1 + 0x20u, ctx.R6);
                uint r5_7 = ctx.R5;
                uint imm_38 = 0x80u;
                // CMP R5, #0x80 followed by BLT: the loop repeats while N differs from V, which is
                // a signed less-than. For R5 = 0x7F, the result is 0xFFFFFFFF, so N = 1 and V = 0
                // and the loop repeats. For R5 = 0x80, the result is 0 and the loop falls through.
                // Z and C keep their earlier values here.
                uint result_25 = r5_7 - imm_38;
                ctx.N = (int)result_25 < 0;
                ctx.V = (int)((r5_7 ^ imm_38) & (r5_7 ^ result_25)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BC250, true);
                    goto resume_0x020BC250;
                }
                // R6 is still 0, so the word at +0x7FC starts at 0. R5 = SP+0x48 holds the local
                // block address across the next three calls. FUN_0202E01C receives that block, R1
                // = 0x0210C7AD and R2 = 0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC260, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC504);
                ctx.R0 = 0x7fcu;
                ctx.R5 = ctx.R13 + 0x48;
                Memory.Write32(ctx.R4 + ctx.R0, ctx.R6);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC508);
                ctx.R1 = 0x0210C7ADu;
                ctx.R0 = ctx.R5;
                uint r6_11 = ctx.R6;
                uint imm_41 = 0u;
                uint result_28 = r6_11 + imm_41;
                ctx.N = (int)result_28 < 0;
                ctx.Z = result_28 == 0u;
                ctx.C = result_28 < r6_11;
                ctx.V = (int)((r6_11 ^ result_28) & (imm_41 ^ result_28)) < 0;
                ctx.R2 = result_28;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E01C, true);
                ctx.R14 = 0x020BC273u;
                PushActiveCall(0x020BC272);
                Funcs.FUN_0202E01C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC272)) return;
                resume_0x020BC272:;
                // FUN_0202DD10 receives the same block and R1 = 1. Its R0 result is stored at
                // +0x7FC, and the rescaling loop below treats that word as the base of an array of
                // 8-byte records.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC260, 4, true);
                uint r1_23 = ctx.R5;
                uint imm_43 = 0u;
                uint result_31 = r1_23 + imm_43;
                ctx.C = result_31 < r1_23;
                ctx.V = (int)((r1_23 ^ result_31) & (imm_43 ^ result_31)) < 0;
                ctx.R0 = result_31;
                uint imm_44 = 1u;
                ctx.N = (int)imm_44 < 0;
                ctx.Z = imm_44 == 0u;
                ctx.R1 = imm_44;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DD10, true);
                ctx.R14 = 0x020BC27Bu;
                PushActiveCall(0x020BC27A);
                Funcs.FUN_0202DD10(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC27A)) return;
                resume_0x020BC27A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC260, 3, true) + CPUTiming.FetchCycles(0x020BC280, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC504);
                ctx.R1 = 0x7fcu;
                Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
                uint r1_25 = ctx.R5;
                uint imm_45 = 0u;
                uint result_37 = r1_25 + imm_45;
                ctx.N = (int)result_37 < 0;
                ctx.Z = result_37 == 0u;
                ctx.C = result_37 < r1_25;
                ctx.V = (int)((r1_25 ^ result_37) & (imm_45 ^ result_37)) < 0;
                ctx.R0 = result_37;
                // FUN_0202E0AC receives the block again. Its result, shifted right by 3, becomes
                // the record count at SP+0x18.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0AC, true);
                ctx.R14 = 0x020BC285u;
                PushActiveCall(0x020BC284);
                Funcs.FUN_0202E0AC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC284)) return;
                resume_0x020BC284:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC280, 7, true);
                // A logical shift divides by 8 and drops the low 3 bits, so 0x50 and 0x57 both
                // give 10 records. Because the shift is logical, the count is never negative.
                ctx.R0 = ctx.R0 >> 3;
                Memory.Write32(ctx.R13 + 0x18u, ctx.R0);
                // FUN_01FF8F20 receives R0 = 0xF << 16 = 0xF0000 and R1 = 0x0029D000. C gets bit
                // 16 of 0xF, which is 0. The result is stored at SP+0x10 after the call.
                ctx.R0 = 0xFu;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC50C);
                ctx.R1 = 0x0029D000u;
                uint r0_172 = ctx.R0 << 0x10;
                ctx.N = (int)r0_172 < 0;
                ctx.Z = r0_172 == 0u;
                ctx.C = (ctx.R0 & 0x10000u) != 0u;
                ctx.R0 = r0_172;
                Scheduler.Cycles += 2L;
                ctx.R14 = 0x020BC293u;
                PushActiveCall(0x020BC292);
                Funcs.FUN_01FF8F20(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC292)) return;
                resume_0x020BC292:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC280, 7, true) + CPUTiming.FetchCycles(0x020BC2A0, 1, true);
                // R5 = 0x73 << 14 = 0x1CC000 and R0 = 0x2A << 14 = 0xA8000. The second
                // FUN_01FF8F20 call receives (0xA8000, 0x1CC000), and its result goes to SP+8. R5
                // keeps 0x1CC000 for the halving below.
                ctx.R5 = 0x73u;
                Memory.Write32(ctx.R13 + 0x10u, ctx.R0);
                ctx.R0 = 0x2au;
                ctx.R5 = ctx.R5 << 0xE;
                ctx.R0 = ctx.R0 << 0xE;
                uint r5_28 = ctx.R5;
                uint imm_53 = 0u;
                uint result_43 = r5_28 + imm_53;
                ctx.N = (int)result_43 < 0;
                ctx.Z = result_43 == 0u;
                ctx.C = result_43 < r5_28;
                ctx.V = (int)((r5_28 ^ result_43) & (imm_53 ^ result_43)) < 0;
                ctx.R1 = result_43;
                Scheduler.Cycles += 2L;
                ctx.R14 = 0x020BC2A3u;
                PushActiveCall(0x020BC2A2);
                Funcs.FUN_01FF8F20(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC2A2)) return;
                resume_0x020BC2A2:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC2A0, 15, true) + CPUTiming.FetchCycles(0x020BC2C0, 16, true);
                Memory.Write32(ctx.R13 + 0x8u, ctx.R0);
                // ASR #31 gives 0 for a non-negative word and 0xFFFFFFFF for a negative one. This
                // sign-extends each call result into a 64-bit pair: low word at SP+0x10 with high
                // word at SP+0x14, and low word at SP+8 with high word at SP+0xC. For example,
                // 0xFFFF8000 gets the high word 0xFFFFFFFF.
                ctx.R0 = Loads.Word(ctx.R13 + 0x10u);
                ctx.R0 = (uint)((int)ctx.R0 >> 31);
                Memory.Write32(ctx.R13 + 0x14u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 0x8u);
                ctx.R0 = (uint)((int)ctx.R0 >> 31);
                Memory.Write32(ctx.R13 + 0xCu, ctx.R0);
                // The loop reloads its operands from these slots after each call. SP+0x38, 0x30,
                // 0x28, 0x20 and 0x1C hold R4 + 0x7FC, the address of the record-pointer field, so
                // the record base is read afresh each time. SP+0x34 holds 0x1CC000 >> 1 = 0xE6000.
                // SP+0x2C and SP+0x24 hold 0x800, the rounding addend.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC504);
                ctx.R0 = 0x7fcu;
                ctx.R0 = ctx.R4 + ctx.R0;
                Memory.Write32(ctx.R13 + 0x38u, ctx.R0);
                ctx.R0 = ctx.R5 >> 1;
                Memory.Write32(ctx.R13 + 0x34u, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC504);
                ctx.R0 = 0x7fcu;
                ctx.R0 = ctx.R4 + ctx.R0;
                Memory.Write32(ctx.R13 + 0x30u, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC504);
                ctx.R0 = 0x7fcu;
                ctx.R0 += 0x4u;
                Memory.Write32(ctx.R13 + 0x2Cu, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC504);
                ctx.R0 = 0x7fcu;
                ctx.R0 = ctx.R4 + ctx.R0;
                Memory.Write32(ctx.R13 + 0x28u, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC504);
                ctx.R0 = 0x7fcu;
                ctx.R0 += 0x4u;
                Memory.Write32(ctx.R13 + 0x24u, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC504);
                ctx.R0 = 0x7fcu;
                ctx.R0 = ctx.R4 + ctx.R0;
                Memory.Write32(ctx.R13 + 0x20u, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC504);
                ctx.R0 = 0x7fcu;
                ctx.R0 = ctx.R4 + ctx.R0;
                Memory.Write32(ctx.R13 + 0x1Cu, ctx.R0);
                // The loop is entered at its test with R6 = 0, still zero from before. A record
                // count of 0 therefore skips the body entirely.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BC35E, true);
                goto resume_0x020BC35E;
                resume_0x020BC2E0:;
                // In the body for record i, R5 = i*8, word 0 is at base+R5 and word 1 at
                // base+R5+4. Step one adds 0x14E000 to word 0 and, below, 0xE6000 to word 1. For
                // example, word 0 = 0x1000 becomes 0x14F000.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC2E0, 16, true) + CPUTiming.FetchCycles(0x020BC300, 6, true);
                NoteBlock(ctx, 0x020BC2E0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BC2E0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC504);
                ctx.R0 = 0x7fcu;
                ctx.R5 = ctx.R6 << 3;
                ctx.R2 = Loads.Word(ctx.R4 + ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC510);
                ctx.R0 = 0x0014E000u;
                ctx.R1 = Loads.Word(ctx.R2 + ctx.R5);
                ctx.R3 = Loads.Word(ctx.R13 + 0x14u);
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32(ctx.R2 + ctx.R5, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 0x38u);
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R2 = ctx.R0 + ctx.R5;
                ctx.R1 = Loads.Word(ctx.R2 + 0x4u);
                ctx.R0 = Loads.Word(ctx.R13 + 0x34u);
                uint r1_51 = ctx.R1;
                uint r0_210 = ctx.R0;
                uint result_75 = r1_51 + r0_210;
                ctx.V = (int)((r1_51 ^ result_75) & (r0_210 ^ result_75)) < 0;
                ctx.R0 = result_75;
                Memory.Write32(ctx.R2 + 0x4u, ctx.R0);
                // Word 0 is sign-extended into R1:R0, and R2:R3 gets the first FUN_01FF8F20 result
                // pair from SP+0x10 and SP+0x14. R7 holds the record base across the call so the
                // result can be written back.
                ctx.R0 = Loads.Word(ctx.R13 + 0x30u);
                ctx.R2 = Loads.Word(ctx.R13 + 0x10u);
                ctx.R7 = Loads.Word(ctx.R0);
                ctx.R0 = Loads.Word(ctx.R7 + ctx.R5);
                uint r0_211 = (uint)((int)ctx.R0 >> 31);
                ctx.N = (int)r0_211 < 0;
                ctx.Z = r0_211 == 0u;
                ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                ctx.R1 = r0_211;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8, false);
                ctx.R14 = 0x020BC30Du;
                PushActiveCall(0x020BC30C);
                Funcs.FUN_020185C8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC30C)) return;
                resume_0x020BC30C:;
                // Adding 0x800 to the 64-bit R1:R0 result, with the carry passed into the high
                // word, and taking bits 12–43 divides by 4096 rounding halves up. For example,
                // 0:0x00012C00 becomes 0x13400 and then 0x13. The value -4096 becomes 0xFFFFF800
                // with no carry, giving 0x000FFFFF | 0xFFF00000 = -1. R2 = 0 only serves as the
                // zero addend for the carry.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC300, 10, true) + CPUTiming.FetchCycles(0x020BC320, 7, true);
                ctx.R2 = Loads.Word(ctx.R13 + 0x2Cu);
                ctx.R3 = Loads.Word(ctx.R13 + 0xCu);
                uint r0_212 = ctx.R0;
                uint r2_50 = ctx.R2;
                uint result_76 = r0_212 + r2_50;
                ctx.C = result_76 < r0_212;
                ctx.R0 = result_76;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC514);
                ctx.R2 = 0x0u;
                ctx.R1 = ctx.R1 + ctx.R2 + (ctx.C ? 0x1u : 0x0u);
                ctx.R1 = ctx.R1 << 0x14;
                ctx.R0 = ctx.R0 >> 0xC;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write32(ctx.R7 + ctx.R5, ctx.R0);
                // Word 1 goes through the same steps with the second pair from SP+8 and SP+0xC. R7
                // is set to the record address so that word 1 can be reached at R7+4 after the
                // call.
                ctx.R0 = Loads.Word(ctx.R13 + 0x28u);
                ctx.R2 = Loads.Word(ctx.R13 + 0x8u);
                ctx.R0 = Loads.Word(ctx.R0);
                uint r0_214 = ctx.R0;
                uint r5_37 = ctx.R5;
                uint result_78 = r0_214 + r5_37;
                ctx.V = (int)((r0_214 ^ result_78) & (r5_37 ^ result_78)) < 0;
                ctx.R7 = result_78;
                ctx.R0 = Loads.Word(ctx.R7 + 0x4u);
                uint r0_213 = (uint)((int)ctx.R0 >> 31);
                ctx.N = (int)r0_213 < 0;
                ctx.Z = r0_213 == 0u;
                ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                ctx.R1 = r0_213;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8, false);
                ctx.R14 = 0x020BC32Fu;
                PushActiveCall(0x020BC32E);
                Funcs.FUN_020185C8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC32E)) return;
                resume_0x020BC32E:;
                // The same round-and-shift is applied to the 64-bit result for word 1, which is
                // then stored at R7+4.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC320, 9, true) + CPUTiming.FetchCycles(0x020BC340, 15, true);
                ctx.R2 = Loads.Word(ctx.R13 + 0x24u);
                uint r0_215 = ctx.R0;
                uint r2_51 = ctx.R2;
                uint result_79 = r0_215 + r2_51;
                ctx.C = result_79 < r0_215;
                ctx.R0 = result_79;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC514);
                ctx.R2 = 0x0u;
                ctx.R1 = ctx.R1 + ctx.R2 + (ctx.C ? 0x1u : 0x0u);
                ctx.R1 = ctx.R1 << 0x14;
                ctx.R0 = ctx.R0 >> 0xC;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write32(ctx.R7 + 0x4u, ctx.R0);
                // R6 is incremented before the last step. Step three adds 1 << 14 = 0x4000 to word
                // 0 and 6 << 12 = 0x6000 to word 1, each after reloading the record base from the
                // stack.
                ctx.R0 = Loads.Word(ctx.R13 + 0x20u);
                ctx.R6 += 0x1u;
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R0 = 0x1u;
                ctx.R1 = Loads.Word(ctx.R2 + ctx.R5);
                ctx.R0 = ctx.R0 << 0xE;
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32(ctx.R2 + ctx.R5, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 0x1Cu);
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R2 = ctx.R0 + ctx.R5;
                ctx.R0 = 0x6u;
                ctx.R1 = Loads.Word(ctx.R2 + 0x4u);
                ctx.R0 = ctx.R0 << 0xC;
                ctx.R0 = ctx.R1 + ctx.R0;
                Memory.Write32(ctx.R2 + 0x4u, ctx.R0);
                // The loop test repeats while R6 < count, compared as signed values, with the
                // count read from SP+0x18.
                resume_0x020BC35E:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC340, 1, true) + CPUTiming.FetchCycles(0x020BC360, 2, true);
                ctx.R0 = Loads.Word(ctx.R13 + 0x18u);
                uint r6_30 = ctx.R6;
                uint r0_216 = ctx.R0;
                uint result_81 = r6_30 - r0_216;
                ctx.N = (int)result_81 < 0;
                ctx.V = (int)((r6_30 ^ r0_216) & (r6_30 ^ result_81)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BC2E0, true);
                    goto resume_0x020BC2E0;
                }
                // R2 = 0 - 1 = 0xFFFFFFFF, and only its low byte 0xFF is stored. The loop writes
                // 0xFF to the 10 bytes at R4+0x810 through R4+0x819. For example, R3 = 9 writes
                // R4+0x819.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC360, 4, true);
                ctx.R3 = 0x0u;
                ctx.R0 = 0x81u;
                ctx.R2 = ctx.R3 - 1u;
                ctx.R0 = ctx.R0 << 0x4;
                resume_0x020BC36C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC360, 5, true);
                NoteBlock(ctx, 0x020BC36C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BC36C);
                ctx.R1 = ctx.R4 + ctx.R3;
                ctx.R3 += 0x1u;
                Memory.Write8(ctx.R1 + ctx.R0, (byte)ctx.R2);
                uint r3_12 = ctx.R3;
                uint imm_70 = 0xAu;
                uint result_86 = r3_12 - imm_70;
                ctx.N = (int)result_86 < 0;
                ctx.V = (int)((r3_12 ^ imm_70) & (r3_12 ^ result_86)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BC36C, true);
                    goto resume_0x020BC36C;
                }
                // FUN_01FF98E8 receives R0 = R4 + 0x618, R1 = 0xFF and R2 = 0x80, with a fixed
                // 2-cycle charge. The address R4+0x618 starts the byte table indexed by the next
                // two loops. 0x618 + 0x80 is 0x698, the offset of the constant word stored near
                // the start.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC360, 5, true) + CPUTiming.FetchCycles(0x020BC380, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC518);
                ctx.R0 = 0x618u;
                ctx.R1 = 0xFFu;
                uint r0_218 = ctx.R4;
                uint imm_71 = ctx.R0;
                uint result_88 = r0_218 + imm_71;
                ctx.C = result_88 < r0_218;
                ctx.V = (int)((r0_218 ^ result_88) & (imm_71 ^ result_88)) < 0;
                ctx.R0 = result_88;
                uint imm_72 = 0x80u;
                ctx.N = (int)imm_72 < 0;
                ctx.Z = imm_72 == 0u;
                ctx.R2 = imm_72;
                Scheduler.Cycles += 2L;
                ctx.R14 = 0x020BC383u;
                PushActiveCall(0x020BC382);
                Funcs.FUN_01FF98E8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC382)) return;
                resume_0x020BC382:;
                // R6 points at a table of halfwords and R7 at a base structure whose word at +0x30
                // the loop reads. R5 is the index, starting at 0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC380, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC51C);
                ctx.R6 = 0x0210C934u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC520);
                ctx.R7 = 0x02195B2Cu;
                ctx.R5 = 0u;
                resume_0x020BC388:;
                // For index i, halfword h = table[i] is read at table + i*2. Byte R4+0x618+h is
                // set to i, so the byte table maps each h back to its index. Only the low 8 bits
                // of i are stored, and every index used here, up to 0x3D, fits.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC380, 12, true) + CPUTiming.FetchCycles(0x020BC3A0, 4, true);
                NoteBlock(ctx, 0x020BC388);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BC388);
                ctx.R0 = ctx.R5 << 0x1;
                ctx.R0 = Loads.Halfword(ctx.R6 + ctx.R0);
                ctx.R1 = ctx.R4 + ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC518);
                ctx.R0 = 0x618u;
                Memory.Write8(ctx.R1 + ctx.R0, (byte)ctx.R5);
                ctx.R0 = 0xCu;
                // The first word of entry i, at R4 + i*12 + 0x18, becomes [R7+0x30] + i*8 + 0x10.
                // For example, i = 2 gives that word + 0x20. FUN_02058B24 then receives this
                // address with R1 = 3.
                uint r0_226 = ctx.R5 * ctx.R0;
                ctx.R0 = r0_226;
                ctx.R1 = ctx.R4 + ctx.R0;
                ctx.R2 = Loads.Word(ctx.R7 + 0x30u);
                ctx.R0 = ctx.R5 << 3;
                ctx.R0 = ctx.R2 + ctx.R0;
                uint r0_227 = ctx.R0;
                uint imm_79 = 0x10u;
                uint result_95 = r0_227 + imm_79;
                ctx.C = result_95 < r0_227;
                ctx.V = (int)((r0_227 ^ result_95) & (imm_79 ^ result_95)) < 0;
                ctx.R0 = result_95;
                Memory.Write32(ctx.R1 + 0x18u, ctx.R0);
                uint imm_80 = 0x3u;
                ctx.N = (int)imm_80 < 0;
                ctx.Z = imm_80 == 0u;
                ctx.R1 = imm_80;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02058B24, true);
                ctx.R14 = 0x020BC3A9u;
                PushActiveCall(0x020BC3A8);
                Funcs.FUN_02058B24(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC3A8)) return;
                resume_0x020BC3A8:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC3A0, 4, true);
                // FUN_020BCBF0 receives R0 = object base and R1 = i, after entry i has been set
                // up.
                ctx.R0 = ctx.R4;
                uint r5_51 = ctx.R5;
                uint imm_81 = 0u;
                uint result_98 = r5_51 + imm_81;
                ctx.N = (int)result_98 < 0;
                ctx.Z = result_98 == 0u;
                ctx.C = result_98 < r5_51;
                ctx.V = (int)((r5_51 ^ result_98) & (imm_81 ^ result_98)) < 0;
                ctx.R1 = result_98;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BCBF0, true);
                ctx.R14 = 0x020BC3B1u;
                PushActiveCall(0x020BC3B0);
                Funcs.FUN_020BCBF0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC3B0)) return;
                resume_0x020BC3B0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC3A0, 3, true);
                // The loop covers indices 0 through 0x12, 19 in all, as a signed compare against
                // 0x13.
                ctx.R5 += 0x1u;
                uint r5_53 = ctx.R5;
                uint imm_83 = 0x13u;
                uint result_99 = r5_53 - imm_83;
                ctx.N = (int)result_99 < 0;
                ctx.V = (int)((r5_53 ^ imm_83) & (r5_53 ^ result_99)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BC388, true);
                    goto resume_0x020BC388;
                }
                // The second loop covers indices 0x13 through 0x3D, 43 in all, with the same
                // halfword table. The two loops together cover table entries 0–0x3D.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC3A0, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC51C);
                ctx.R7 = 0x0210C934u;
                ctx.R6 = 0x13u;
                resume_0x020BC3BA:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC3A0, 3, true) + CPUTiming.FetchCycles(0x020BC3C0, 8, true);
                NoteBlock(ctx, 0x020BC3BA);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BC3BA);
                ctx.R0 = ctx.R6 << 0x1;
                ctx.R0 = Loads.Halfword(ctx.R7 + ctx.R0);
                // The reverse-map byte is written as in the first loop. R5 then takes the entry
                // address R4 + i*12 and keeps it across FUN_02026200.
                ctx.R1 = ctx.R4 + ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC518);
                ctx.R0 = 0x618u;
                Memory.Write8(ctx.R1 + ctx.R0, (byte)ctx.R6);
                ctx.R0 = 0xCu;
                uint r0_241 = ctx.R6 * ctx.R0;
                ctx.R0 = r0_241;
                uint r4_14 = ctx.R4;
                uint r0_276 = ctx.R0;
                uint result_111 = r4_14 + r0_276;
                ctx.N = (int)result_111 < 0;
                ctx.Z = result_111 == 0u;
                ctx.C = result_111 < r4_14;
                ctx.V = (int)((r4_14 ^ result_111) & (r0_276 ^ result_111)) < 0;
                ctx.R5 = result_111;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC524);
                ctx.R0 = 0x02195B58u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026200, true);
                ctx.R14 = 0x020BC3D1u;
                PushActiveCall(0x020BC3D0);
                Funcs.FUN_02026200(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC3D0)) return;
                resume_0x020BC3D0:;
                // The FUN_02026200 result becomes the entry's first word. The word store leaves R0
                // holding the result, so FUN_02058B24 receives it with R1 = 3. FUN_020BCBF0 then
                // receives (object base, i) as before.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC3C0, 4, true);
                uint imm_89 = 0x3u;
                ctx.N = (int)imm_89 < 0;
                ctx.Z = imm_89 == 0u;
                ctx.R1 = imm_89;
                Memory.Write32(ctx.R5 + 0x18u, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02058B24, true);
                ctx.R14 = 0x020BC3D9u;
                PushActiveCall(0x020BC3D8);
                Funcs.FUN_02058B24(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC3D8)) return;
                resume_0x020BC3D8:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC3C0, 4, true);
                ctx.R0 = ctx.R4;
                uint r6_34 = ctx.R6;
                uint imm_90 = 0u;
                uint result_113 = r6_34 + imm_90;
                ctx.N = (int)result_113 < 0;
                ctx.Z = result_113 == 0u;
                ctx.C = result_113 < r6_34;
                ctx.V = (int)((r6_34 ^ result_113) & (imm_90 ^ result_113)) < 0;
                ctx.R1 = result_113;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BCBF0, true);
                ctx.R14 = 0x020BC3E1u;
                PushActiveCall(0x020BC3E0);
                Funcs.FUN_020BCBF0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC3E0)) return;
                resume_0x020BC3E0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC3E0, 3, true);
                ctx.R6 += 0x1u;
                uint r6_36 = ctx.R6;
                uint imm_92 = 0x3eu;
                uint result_114 = r6_36 - imm_92;
                ctx.N = (int)result_114 < 0;
                ctx.Z = result_114 == 0u;
                ctx.C = r6_36 >= imm_92;
                ctx.V = (int)((r6_36 ^ imm_92) & (r6_36 ^ result_114)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BC3BA, true);
                    goto resume_0x020BC3BA;
                }
                // FUN_02026200 runs once more, and its result is stored at +0x300, which is 3 <<
                // 8.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC3E0, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC524);
                ctx.R0 = 0x02195B58u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026200, true);
                ctx.R14 = 0x020BC3EDu;
                PushActiveCall(0x020BC3EC);
                Funcs.FUN_02026200(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC3EC)) return;
                resume_0x020BC3EC:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC3E0, 10, true) + CPUTiming.FetchCycles(0x020BC400, 7, true);
                // SP+0x44, SP+0x40 and SP+0x3C end up holding 0x30C, the field offset that the
                // next loop reads back. R5 = 0 starts the loop index. R7 = 0 serves as the R1
                // argument in that loop and as the counter of the following one.
                ctx.R1 = 0x3u;
                ctx.R1 = ctx.R1 << 0x8;
                Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
                ctx.R0 = ctx.R1;
                Memory.Write32(ctx.R13 + 0x44u, ctx.R0);
                ctx.R0 = ctx.R0 + 0xCu;
                Memory.Write32(ctx.R13 + 0x44u, ctx.R0);
                ctx.R0 = ctx.R1;
                Memory.Write32(ctx.R13 + 0x40u, ctx.R0);
                ctx.R0 = ctx.R0 + 0xCu;
                Memory.Write32(ctx.R13 + 0x40u, ctx.R0);
                ctx.R0 = ctx.R1;
                ctx.R5 = 0x0u;
                Memory.Write32(ctx.R13 + 0x3Cu, ctx.R1);
                ctx.R0 = ctx.R0 + 0xCu;
                ctx.R7 = ctx.R5;
                Memory.Write32(ctx.R13 + 0x3Cu, ctx.R0);
                resume_0x020BC40E:;
                // For index j from 0 to 14, SP+4 = j*12, and a new FUN_02026200 result goes to R4
                // + j*12 + 0x30C. Then FUN_02070148 receives (result, 0, 0x25), and FUN_02058B24
                // receives (result, 1) after the field is reloaded. The last field is at 0x30C +
                // 0xA8 = 0x3B4, and the block ends at 0x3C0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC400, 7, true);
                NoteBlock(ctx, 0x020BC40E);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BC40E);
                ctx.R0 = 0xCu;
                uint r5_69 = ctx.R5 * ctx.R0;
                ctx.R0 = r5_69;
                Memory.Write32(ctx.R13 + 0x4u, ctx.R0);
                uint r0_322 = ctx.R4;
                uint imm_102 = ctx.R0;
                uint result_135 = r0_322 + imm_102;
                ctx.N = (int)result_135 < 0;
                ctx.Z = result_135 == 0u;
                ctx.C = result_135 < r0_322;
                ctx.V = (int)((r0_322 ^ result_135) & (imm_102 ^ result_135)) < 0;
                ctx.R6 = result_135;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC524);
                ctx.R0 = 0x02195B58u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026200, true);
                ctx.R14 = 0x020BC41Du;
                PushActiveCall(0x020BC41C);
                Funcs.FUN_02026200(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC41C)) return;
                resume_0x020BC41C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC400, 2, true) + CPUTiming.FetchCycles(0x020BC420, 6, true);
                ctx.R1 = Loads.Word(ctx.R13 + 0x44u);
                ctx.R2 = 0x25u;
                Memory.Write32(ctx.R6 + ctx.R1, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 0x40u);
                uint r7_32 = ctx.R7;
                uint imm_104 = 0u;
                uint result_137 = r7_32 + imm_104;
                ctx.N = (int)result_137 < 0;
                ctx.Z = result_137 == 0u;
                ctx.C = result_137 < r7_32;
                ctx.V = (int)((r7_32 ^ result_137) & (imm_104 ^ result_137)) < 0;
                ctx.R1 = result_137;
                ctx.R0 = Loads.Word(ctx.R6 + ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02070148, true);
                ctx.R14 = 0x020BC42Du;
                PushActiveCall(0x020BC42C);
                Funcs.FUN_02070148(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC42C)) return;
                resume_0x020BC42C:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC420, 7, true);
                ctx.R0 = Loads.Word(ctx.R13 + 0x4u);
                uint r0_323 = ctx.R4;
                uint r0_324 = ctx.R0;
                uint result_138 = r0_323 + r0_324;
                ctx.C = result_138 < r0_323;
                ctx.V = (int)((r0_323 ^ result_138) & (r0_324 ^ result_138)) < 0;
                ctx.R1 = result_138;
                ctx.R0 = Loads.Word(ctx.R13 + 0x3Cu);
                ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
                uint imm_105 = 0x1u;
                ctx.N = (int)imm_105 < 0;
                ctx.Z = imm_105 == 0u;
                ctx.R1 = imm_105;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02058B24, true);
                ctx.R14 = 0x020BC43Bu;
                PushActiveCall(0x020BC43A);
                Funcs.FUN_02058B24(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC43A)) return;
                resume_0x020BC43A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC420, 3, true);
                ctx.R5 += 0x1u;
                uint r5_73 = ctx.R5;
                uint imm_107 = 0xFu;
                uint result_141 = r5_73 - imm_107;
                ctx.N = (int)result_141 < 0;
                ctx.V = (int)((r5_73 ^ imm_107) & (r5_73 ^ result_141)) < 0;
                // The signed compare against 0xF gives 15 iterations. After the loop, R7 is still
                // 0.
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BC40E, true);
                    goto resume_0x020BC40E;
                }
                // R6 = 0 now supplies the R1 argument. R7 is reused as the counter k, starting at
                // the zero it already holds.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC440, 1, true);
                ctx.R6 = 0x0u;
                resume_0x020BC442:;
                // For k from 0 to 9, SP+0 = k*12, and a FUN_02026200 result goes to R4 + k*12 +
                // 0x3C0, where 0x3C0 is 0xF << 6. FUN_02070148 receives (result, 0, 0x26) and
                // FUN_02058B24 receives (result, 2). The last field is at 0x42C, and ten fields
                // end at 0x438.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC440, 7, true);
                NoteBlock(ctx, 0x020BC442);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BC442);
                ctx.R0 = 0xCu;
                uint r0_331 = ctx.R7 * ctx.R0;
                ctx.R0 = r0_331;
                Memory.Write32(ctx.R13 + 0x0u, ctx.R0);
                uint r0_332 = ctx.R4;
                uint r0_333 = ctx.R0;
                uint result_156 = r0_332 + r0_333;
                ctx.N = (int)result_156 < 0;
                ctx.Z = result_156 == 0u;
                ctx.C = result_156 < r0_332;
                ctx.V = (int)((r0_332 ^ result_156) & (r0_333 ^ result_156)) < 0;
                ctx.R5 = result_156;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC524);
                ctx.R0 = 0x02195B58u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026200, true);
                ctx.R14 = 0x020BC451u;
                PushActiveCall(0x020BC450);
                Funcs.FUN_02026200(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC450)) return;
                resume_0x020BC450:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC440, 7, true);
                ctx.R1 = 0xFu;
                ctx.R1 = ctx.R1 << 0x6;
                Memory.Write32(ctx.R5 + ctx.R1, ctx.R0);
                uint r6_41 = ctx.R6;
                uint imm_114 = 0u;
                uint result_157 = r6_41 + imm_114;
                ctx.C = result_157 < r6_41;
                ctx.V = (int)((r6_41 ^ result_157) & (imm_114 ^ result_157)) < 0;
                ctx.R1 = result_157;
                uint imm_115 = 0x26u;
                ctx.N = (int)imm_115 < 0;
                ctx.Z = imm_115 == 0u;
                ctx.R2 = imm_115;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02070148, true);
                ctx.R14 = 0x020BC45Fu;
                PushActiveCall(0x020BC45E);
                Funcs.FUN_02070148(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC45E)) return;
                resume_0x020BC45E:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC440, 1, true) + CPUTiming.FetchCycles(0x020BC460, 7, true);
                ctx.R0 = Loads.Word(ctx.R13 + 0x0u);
                uint r4_17 = ctx.R4;
                uint r0_334 = ctx.R0;
                uint result_159 = r4_17 + r0_334;
                ctx.V = (int)((r4_17 ^ result_159) & (r0_334 ^ result_159)) < 0;
                ctx.R1 = result_159;
                ctx.R0 = 0xFu;
                uint r0_335 = ctx.R0 << 0x6;
                // LSL #6 takes C from bit 26 of 0xF, which is 0.
                ctx.C = (ctx.R0 & 0x4000000u) != 0u;
                ctx.R0 = r0_335;
                ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
                uint imm_117 = 0x2u;
                ctx.N = (int)imm_117 < 0;
                ctx.Z = imm_117 == 0u;
                ctx.R1 = imm_117;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02058B24, true);
                ctx.R14 = 0x020BC46Fu;
                PushActiveCall(0x020BC46E);
                Funcs.FUN_02058B24(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC46E)) return;
                resume_0x020BC46E:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC460, 3, true);
                ctx.R7 += 0x1u;
                uint r7_38 = ctx.R7;
                uint imm_119 = 0xAu;
                uint result_164 = r7_38 - imm_119;
                ctx.N = (int)result_164 < 0;
                ctx.V = (int)((r7_38 ^ imm_119) & (r7_38 ^ result_164)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BC442, true);
                    goto resume_0x020BC442;
                }
                // R7 = 0x438 is the next field offset. R6, still 0, becomes the counter m.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC460, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC528);
                ctx.R7 = 0x438u;
                resume_0x020BC476:;
                // For m from 0 to 11, a FUN_02026200 result goes to R4 + m*12 + 0x438, and
                // FUN_02058B24 receives (result, 2). Twelve fields span 0x438 to 0x4BC and end at
                // 0x4C8.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC460, 5, true) + CPUTiming.FetchCycles(0x020BC480, 1, true);
                NoteBlock(ctx, 0x020BC476);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BC476);
                ctx.R0 = 0xCu;
                uint r0_341 = ctx.R6 * ctx.R0;
                ctx.R0 = r0_341;
                uint r4_20 = ctx.R4;
                uint r0_342 = ctx.R0;
                uint result_181 = r4_20 + r0_342;
                ctx.N = (int)result_181 < 0;
                ctx.Z = result_181 == 0u;
                ctx.C = result_181 < r4_20;
                ctx.V = (int)((r4_20 ^ result_181) & (r0_342 ^ result_181)) < 0;
                ctx.R5 = result_181;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC524);
                ctx.R0 = 0x02195B58u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026200, true);
                ctx.R14 = 0x020BC483u;
                PushActiveCall(0x020BC482);
                Funcs.FUN_02026200(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC482)) return;
                resume_0x020BC482:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC480, 4, true);
                Memory.Write32(ctx.R5 + ctx.R7, ctx.R0);
                uint imm_125 = 0x2u;
                ctx.N = (int)imm_125 < 0;
                ctx.Z = imm_125 == 0u;
                ctx.R1 = imm_125;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02058B24, true);
                ctx.R14 = 0x020BC48Bu;
                PushActiveCall(0x020BC48A);
                Funcs.FUN_02058B24(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC48A)) return;
                resume_0x020BC48A:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC480, 11, true);
                // In the word the field points at, bits 8–9 are set to binary 10 and the other
                // bits are kept. The word is masked with 0xFFFFFCFF and then ORed with 0x200. For
                // example, 0x345 becomes 0x045 and then 0x245.
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R7);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC52C);
                ctx.R1 = 0xfffffcffu;
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R6 += 0x1u;
                ctx.R2 = ctx.R2 & ctx.R1;
                ctx.R1 = 0x2u;
                ctx.R1 = ctx.R1 << 0x8;
                ctx.R1 = ctx.R1 | ctx.R2;
                Memory.Write32(ctx.R0, ctx.R1);
                uint r6_43 = ctx.R6;
                uint imm_127 = 0xCu;
                uint result_186 = r6_43 - imm_127;
                ctx.N = (int)result_186 < 0;
                ctx.Z = result_186 == 0u;
                ctx.C = r6_43 >= imm_127;
                ctx.V = (int)((r6_43 ^ imm_127) & (r6_43 ^ result_186)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BC476, true);
                    goto resume_0x020BC476;
                }
                // A single FUN_02026200 result goes to +0x4C8, directly after the twelve fields.
                // R5 keeps 0x4C8 so the field can be reloaded for FUN_02070148 (result, 0, 0x2B)
                // and FUN_02058B24 (result, 1).
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC4A0, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC524);
                ctx.R0 = 0x02195B58u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026200, true);
                ctx.R14 = 0x020BC4A7u;
                PushActiveCall(0x020BC4A6);
                Funcs.FUN_02026200(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC4A6)) return;
                resume_0x020BC4A6:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC4A0, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC530);
                ctx.R5 = 0x4c8u;
                ctx.R1 = 0x0u;
                Memory.Write32(ctx.R4 + ctx.R5, ctx.R0);
                uint imm_128 = 0x2bu;
                ctx.N = (int)imm_128 < 0;
                ctx.Z = imm_128 == 0u;
                ctx.R2 = imm_128;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02070148, true);
                ctx.R14 = 0x020BC4B3u;
                PushActiveCall(0x020BC4B2);
                Funcs.FUN_02070148(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC4B2)) return;
                resume_0x020BC4B2:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC4A0, 4, true);
                ctx.R0 = Loads.Word(ctx.R4 + ctx.R5);
                uint imm_129 = 0x1u;
                ctx.N = (int)imm_129 < 0;
                ctx.Z = imm_129 == 0u;
                ctx.R1 = imm_129;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02058B24, true);
                ctx.R14 = 0x020BC4BBu;
                PushActiveCall(0x020BC4BA);
                Funcs.FUN_02058B24(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC4BA)) return;
                resume_0x020BC4BA:;
                // Another FUN_02026200 result goes to +0x7F8, just below the record-pointer field
                // at +0x7FC. FUN_02070148 then receives (result, 0, 0x24) and FUN_02058B24
                // receives (result, 0).
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC4A0, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC524);
                ctx.R0 = 0x02195B58u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026200, true);
                ctx.R14 = 0x020BC4C1u;
                PushActiveCall(0x020BC4C0);
                Funcs.FUN_02026200(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC4C0)) return;
                resume_0x020BC4C0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC4C0, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC534);
                ctx.R5 = 0x7f8u;
                ctx.R1 = 0x0u;
                Memory.Write32(ctx.R4 + ctx.R5, ctx.R0);
                uint imm_130 = 0x24u;
                ctx.N = (int)imm_130 < 0;
                ctx.Z = imm_130 == 0u;
                ctx.R2 = imm_130;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02070148, true);
                ctx.R14 = 0x020BC4CDu;
                PushActiveCall(0x020BC4CC);
                Funcs.FUN_02070148(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC4CC)) return;
                resume_0x020BC4CC:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC4C0, 4, true);
                ctx.R0 = Loads.Word(ctx.R4 + ctx.R5);
                uint imm_131 = 0x0u;
                ctx.N = (int)imm_131 < 0;
                ctx.Z = imm_131 == 0u;
                ctx.R1 = imm_131;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02058B24, true);
                ctx.R14 = 0x020BC4D5u;
                PushActiveCall(0x020BC4D4);
                Funcs.FUN_02058B24(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC4D4)) return;
                resume_0x020BC4D4:;
                // Offset 0x62D is 0x618 + 0x15, inside the byte table that the reverse-map loops
                // write. The byte is sign-extended, so 0xFF reaches FUN_020C9ED4 as 0xFFFFFFFF
                // (-1). The call receives R0 = 1, R1 = 0x11 and R2 = that value.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC4C0, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BC538);
                ctx.R2 = 0x62du;
                ctx.R0 = 0x1u;
                ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R2);
                uint imm_133 = 0x11u;
                ctx.N = (int)imm_133 < 0;
                ctx.Z = imm_133 == 0u;
                ctx.R1 = imm_133;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9ED4, true);
                ctx.R14 = 0x020BC4E1u;
                PushActiveCall(0x020BC4E0);
                Funcs.FUN_020C9ED4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC4E0)) return;
                resume_0x020BC4E0:;
                // FUN_0202E040 receives SP+0x48, the same local block as the three earlier calls.
                // It runs before SP moves back up, while the block is still inside the reserved
                // frame.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BC4E0, 3, true);
                ctx.R0 = ctx.R13 + 0x48;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
                ctx.R14 = 0x020BC4E7u;
                PushActiveCall(0x020BC4E6);
                Funcs.FUN_0202E040(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020BC4E6)) return;
                resume_0x020BC4E6:;
                // R0 = R4 returns the object base, with flags set as a movs would set them. SP +=
                // 0xE8 lands on the saved words, and R3–R7 are reloaded. The word at +20 is the
                // return address, and SP ends back at its entry value, 0x100 higher.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020BC4E0, 3, true);
                uint r4_23 = ctx.R4;
                uint imm_134 = 0u;
                uint result_192 = r4_23 + imm_134;
                ctx.N = (int)result_192 < 0;
                ctx.Z = result_192 == 0u;
                ctx.C = result_192 < r4_23;
                ctx.V = (int)((r4_23 ^ result_192) & (imm_134 ^ result_192)) < 0;
                ctx.R0 = result_192;
                ctx.R13 += 0xE8u;
                uint r13_40 = ctx.R13;
                ctx.R3 = Memory.Read32(r13_40);
                ctx.R4 = Memory.Read32(r13_40 + 4u);
                ctx.R5 = Memory.Read32(r13_40 + 8u);
                ctx.R6 = Memory.Read32(r13_40 + 12u);
                ctx.R7 = Memory.Read32(r13_40 + 16u);
                uint tmp_26 = Memory.Read32(r13_40 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_40, 6, false);
                ctx.R13 = r13_40 + 0x18u;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_26, (tmp_26 & 1u) != 0u);
                // When the popped address with bit 0 cleared equals the entry R14, execution falls
                // through to the plain return below. Otherwise a target equal to one of the nine
                // loop heads jumps back into that loop.
                if ((tmp_26 & 0xFFFFFFFEu) != savedTargetBeforeFrame) {
                    switch (tmp_26 & 0xFFFFFFFEu)
                    {
                    case 0x020BC250:
                        goto resume_0x020BC250;
                    case 0x020BC2E0:
                        goto resume_0x020BC2E0;
                    case 0x020BC35E:
                        goto resume_0x020BC35E;
                    case 0x020BC36C:
                        goto resume_0x020BC36C;
                    case 0x020BC388:
                        goto resume_0x020BC388;
                    case 0x020BC3BA:
                        goto resume_0x020BC3BA;
                    case 0x020BC40E:
                        goto resume_0x020BC40E;
                    case 0x020BC442:
                        goto resume_0x020BC442;
                    case 0x020BC476:
                        goto resume_0x020BC476;
                    }
                    // Any other target inside 0x020BC202 through 0x020BC53B throws JumpError,
                    // because no label exists there. For example, 0x020BC301 becomes 0x020BC300,
                    // and 0x020BC300 - 0x020BC202 = 0xFE < 0x33A, so it throws. Targets below
                    // 0x020BC202 wrap to a large unsigned value and pass on.
                    if ((tmp_26 & 0xFFFFFFFEu) - 0x020BC202u < 0x33Au) throw JumpError("FUN_020BC200", 0x020BC4EAu, tmp_26);
                    // Targets outside the routine go through IndirectJump, and then TailJump
                    // receives the R14 value read before IndirectJump ran, together with the entry
                    // return target.
                    uint r14_6 = ctx.R14;
                    IndirectJump(ctx, tmp_26);
                    TailJump(ctx, r14_6, savedTargetBeforeFrame);
                }
                // Copies bit 0 of the popped return address into CPSR bit 5, the ARM Thumb bit.
                // Mask 0xFFFFFFDF clears that bit and leaves the rest unchanged.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((tmp_26 & 0x1u) << 0x5), 0xFF);
            }
        }
    }
}
