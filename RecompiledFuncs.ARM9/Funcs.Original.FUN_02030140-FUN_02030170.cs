/*
 * Two ARM9 Thumb routines that run against an object pointer passed in R0, working on emulated
 * registers, stack and memory through RecompContext, Memory and Loads while charging cycle costs
 * to Scheduler. FUN_02030140 stores a word loaded through R1 at object+44 and calls FUN_0202F89C
 * unless a halfword in the sub-object at object+4 equals 1. If bit 0 of the halfword at object+38
 * is set, it then writes 1 into that sub-object. FUN_02030170 walks five word slots of a table,
 * calls FUN_0201C0F8 and FUN_0201C268 for each non-zero slot, and records which slots were
 * non-zero as a bitmask in that same halfword at object+38. Each routine can be re-entered at a
 * call's return point through its resume labels. Each ends by popping a return address and either
 * returning, jumping to one of its own labels or handing control to an indirect jump.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using static System.Runtime.Intrinsics.X86.Avx;
using static System.Runtime.Intrinsics.X86.Avx2;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Expects R0 to point at the object and R1 at a word to copy; saves R4 and LR in an
            /// 8-byte frame and leaves through the popped LR.
            /// </summary>
            public static void FUN_02030140(RecompContext ctx) {
                Recomp.NoteEntry(0x02030140);
                // Caller's return address with the Thumb bit cleared; the epilogue compares the
                // popped address against it to recognise an ordinary return.
                uint entryLR = ctx.R14 & ~1u;
                // While an unwind is being resumed into this function, jumps straight to the
                // return point after its call (0x02030156) or to the epilogue (0x02030168) instead
                // of rerunning the prologue.
                if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x02030156)) goto resume_02030156; if (Recomp.TakePendingResume(0x02030168)) goto resume_02030168; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02030140, 9, true);
                Recomp.NoteBlock(ctx, 0x02030140);
                // Services scheduled events once the cycle count has reached the next event,
                // before this block touches memory.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02030140);
                uint var_R13_88 = (uint)((ctx.R13 - 8));
                Memory.Write32(var_R13_88, (uint)(ctx.R4));
                Memory.Write32(var_R13_88 + 4, (uint)(ctx.R14));
                // Two consecutive words are stored as one sequential burst, so the sequential
                // saving is taken back off the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(var_R13_88, 2, true);
                ctx.R13 -= 8;
                ctx.R1 = (uint)(Loads.Word(ctx.R1));
                ctx.R4 = (uint)(ctx.R0);
                Memory.Write32(ctx.R4 + 44, (uint)(ctx.R1));
                ctx.R2 = (uint)(Loads.Word(ctx.R4 + 4));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203016C);
                ctx.R1 = (uint)(414);
                // Halfword at offset 414 of the sub-object whose address is the word at object+4.
                ctx.R1 = (uint)(Loads.Halfword(ctx.R2 + ctx.R1));
                uint v0 = unchecked((uint)(ctx.R1));
                uint v1 = unchecked((uint)(1));
                uint v2 = unchecked((uint)(v0 - v1));
                // Flags for a compare with 1; only Z is consumed here, and a value equal to 1
                // skips the call.
                ctx.N = (int)(v2) < 0;
                ctx.Z = (v2) == 0;
                ctx.C = (v0 >= v1);
                ctx.V = ((int)(((v0 ^ v1) & (v0 ^ v2))) < 0);
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02030156, true); goto resume_02030156; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02030140, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F89C, true);
                // Return address is the resume point 0x02030156 with bit 0 set for Thumb state.
                ctx.R14 = (uint)(0x02030157);
                Recomp.PushActiveCall(0x02030156);
                Funcs.FUN_0202F89C(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and this frame is not its target, returns at once so
                // the unwind keeps propagating.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02030156)) return;
                resume_02030156:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02030140, 5, true);
                ctx.R0 = (uint)(38);
                // Only bit 0 of this signed halfword is tested, so the sign extension does not
                // change the outcome.
                ctx.R0 = (uint)(Loads.SignedHalfword(ctx.R4 + ctx.R0));
                ctx.R2 = (uint)(1);
                uint v3 = unchecked((uint)(ctx.R0 & ctx.R2));
                ctx.N = (int)(v3) < 0;
                ctx.Z = (v3) == 0;
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02030168, true); goto resume_02030168; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02030160, 4, true);
                ctx.R0 = (uint)(103);
                ctx.R1 = (uint)(Loads.Word(ctx.R4 + 4));
                // 103 << 2 = 412, the byte offset written; C takes bit 30 of 103, the last bit
                // shifted out, which is 0.
                uint v4 = unchecked((uint)(ctx.R0 << 2));
                ctx.N = (int)(v4) < 0;
                ctx.Z = (v4) == 0;
                ctx.C = ((ctx.R0 & 0x40000000) != 0);
                ctx.R0 = v4;
                // R2 still holds 1 from the bit test, so the halfword at sub-object+412 becomes 1.
                Memory.Write16(ctx.R1 + ctx.R0, (ushort)(ctx.R2));
                resume_02030168:;
                uint v107;
                // Single-pass block; break leaves the return dispatch once an ordinary return is
                // recognised.
                do {
                    Scheduler.Cycles += 1;
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02030160, 1, true);
                    uint var_R13_48 = (uint)(ctx.R13);
                    ctx.R4 = (uint)(Memory.Read32((uint)(var_R13_48)));
                    // The return target comes from the popped stack word, not from R14.
                    v107 = Memory.Read32((uint)(var_R13_48 + 4));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(var_R13_48, 2, false);
                    ctx.R13 += 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(v107, (v107 & 1) != 0);
                    if ((v107 & ~1u) == entryLR) break;
                    uint v108 = v107 & ~1u;
                    // A popped address that lands on one of this function's own resume labels
                    // continues at that label.
                    if (v108 <= 0x02030156u) {
                    if (v108 == 0x02030156u) goto resume_02030156;
                    } else {
                    if (v108 == 0x02030168u) goto resume_02030168;
                    }
                    // Any other address from 0x02030142 up to, but not including, 0x02030170
                    // raises a jump error: 0x02030150 - 0x02030142 = 0xE < 0x2E throws, while
                    // 0x02030170 gives 0x2E and falls through.
                    if ((v107 & ~1u) - 0x02030142u < 0x2Eu) throw Recomp.JumpError("FUN_02030140", 0x02030168, v107);
                    // Addresses outside the body are followed with an indirect jump, after which
                    // TailJump receives the R14 saved beforehand and the entry return address.
                    uint v109 = ctx.R14;
                    Recomp.IndirectJump(ctx, v107);
                    Recomp.TailJump(ctx, v109, entryLR);
                } while (false);
                // Clears CPSR bit 5, then sets it from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((v107 & 1) << 5)), 0xFF);
            }

            /// <summary>
            /// Saves R3–R7 and LR (24 bytes), then reserves 16 bytes of locals: [sp] gets the word
            /// at sub-object+148, [sp+4] the word at sub-object+160, [sp+8] the address
            /// sub-object+164 and [sp+12] the slot-table address.
            /// </summary>
            public static void FUN_02030170(RecompContext ctx) {
                Recomp.NoteEntry(0x02030170);
                uint entryLR = ctx.R14 & ~1u;
                // Seven re-entry points: the loop head, the two call return points, three labels
                // on the slot-3 and second-call path, and the epilogue.
                if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x020301B0)) goto resume_020301B0; if (Recomp.TakePendingResume(0x020301D2)) goto resume_020301D2; if (Recomp.TakePendingResume(0x020301E6)) goto resume_020301E6; if (Recomp.TakePendingResume(0x020301E8)) goto resume_020301E8; if (Recomp.TakePendingResume(0x020301EC)) goto resume_020301EC; if (Recomp.TakePendingResume(0x020301F4)) goto resume_020301F4; if (Recomp.TakePendingResume(0x020301FC)) goto resume_020301FC; }
                // Eight halfword instructions run from 0x02030170 up to the 32-byte-aligned
                // 0x02030180, and the remaining three are charged against that next line.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02030160, 8, true) + CPUTiming.FetchCycles(0x02030180, 3, true);
                Recomp.NoteBlock(ctx, 0x02030170);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02030170);
                uint var_R13_108 = (uint)((ctx.R13 - 24));
                Memory.Write32(var_R13_108, (uint)(ctx.R3));
                Memory.Write32(var_R13_108 + 4, (uint)(ctx.R4));
                Memory.Write32(var_R13_108 + 8, (uint)(ctx.R5));
                Memory.Write32(var_R13_108 + 12, (uint)(ctx.R6));
                Memory.Write32(var_R13_108 + 16, (uint)(ctx.R7));
                Memory.Write32(var_R13_108 + 20, (uint)(ctx.R14));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(var_R13_108, 6, true);
                ctx.R13 -= 24;
                ctx.R13 -= 16;
                ctx.R5 = (uint)(ctx.R0);
                // Follows object+4 to the sub-object, reads the word at sub-object+156 and then
                // the word 8 bytes into that; the result is cached at object+8 and tested for
                // zero.
                ctx.R1 = (uint)(Loads.Word(ctx.R5 + 4));
                ctx.R0 = (uint)(ctx.R1);
                ctx.R0 += (uint)(156);
                ctx.R0 = (uint)(Loads.Word(ctx.R0));
                ctx.R0 = (uint)(Loads.Word(ctx.R0 + 8));
                Memory.Write32(ctx.R5 + 8, (uint)(ctx.R0));
                uint v0 = unchecked((uint)(ctx.R0));
                uint v1 = unchecked((uint)(0));
                uint v2 = unchecked((uint)(v0 - v1));
                ctx.N = (int)(v2) < 0;
                ctx.Z = (v2) == 0;
                ctx.C = (v0 >= v1);
                ctx.V = ((int)(((v0 ^ v1) & (v0 ^ v2))) < 0);
                // A zero pointer skips the whole loop and leaves the halfword at object+38
                // unchanged.
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020301FC, true); goto resume_020301FC; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02030180, 13, true) + CPUTiming.FetchCycles(0x020301A0, 8, true);
                ctx.R6 = (uint)(0);
                // Zeroes the halfword index at object+40; R6, the slot mask, also starts at 0.
                Memory.Write16(ctx.R5 + 40, (ushort)(ctx.R6));
                ctx.R2 = (uint)(40);
                // The index is read back right after being zeroed, so with index 0 the table
                // starts at pointer+4+0*20 = pointer+4.
                ctx.R3 = (uint)(Loads.SignedHalfword(ctx.R5 + ctx.R2));
                ctx.R2 = (uint)(20);
                ctx.R0 = (uint)(ctx.R0 + 4);
                uint v3 = unchecked((uint)(ctx.R3 * ctx.R2));
                ctx.R2 = v3;
                ctx.R0 = (uint)(ctx.R0 + ctx.R2);
                Memory.Write32(ctx.R13 + 12, (uint)(ctx.R0));
                ctx.R0 = (uint)(ctx.R1);
                Memory.Write32(ctx.R13 + 8, (uint)(ctx.R0));
                ctx.R0 += (uint)(164);
                Memory.Write32(ctx.R13 + 8, (uint)(ctx.R0));
                ctx.R0 = (uint)(ctx.R1);
                ctx.R0 += (uint)(160);
                ctx.R0 = (uint)(Loads.Word(ctx.R0));
                ctx.R1 += (uint)(148);
                Memory.Write32(ctx.R13 + 4, (uint)(ctx.R0));
                ctx.R0 = (uint)(Loads.Word(ctx.R1));
                // R4 is the slot counter, running from 0 through 4.
                ctx.R4 = (uint)(0);
                Memory.Write32(ctx.R13, (uint)(ctx.R0));
            resume_020301B0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020301A0, 5, true);
                Recomp.NoteBlock(ctx, 0x020301B0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020301B0);
                ctx.R1 = (uint)(Loads.Word(ctx.R13 + 12));
                // R4*4 indexes the table here and, added to R5 below, reaches the per-slot word at
                // object+16+4n.
                ctx.R0 = unchecked((uint)(ctx.R4 << 2));
                ctx.R1 = (uint)(Loads.Word(ctx.R1 + ctx.R0));
                uint v4 = unchecked((uint)(ctx.R1));
                uint v5 = unchecked((uint)(0));
                uint v6 = unchecked((uint)(v4 - v5));
                ctx.Z = (v6) == 0;
                ctx.C = (v4 >= v5);
                // A zero entry skips both calls and the mask update and continues at the counter
                // increment.
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020301F4, true); goto resume_020301F4; }
                Scheduler.Cycles += 1;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020301A0, 3, true) + CPUTiming.FetchCycles(0x020301C0, 9, true);
                ctx.R2 = (uint)(1);
                // A register-specified shift uses only the low byte of R4; for R4 = 0..4 the bit
                // is 1, 2, 4, 8 or 16.
                ctx.R2 = Shifter.LSL(ctx.R2, ctx.R4 & 255u);
                // Shifting left and then arithmetically right by 16 sign-extends the low halfword,
                // which leaves bits up to 16 unchanged.
                ctx.R2 = unchecked((uint)(ctx.R2 << 16));
                ctx.R3 = (uint)(Loads.Word(ctx.R13));
                ctx.R2 = (uint)((int)(ctx.R2) >> 16);
                uint v7 = unchecked((uint)(ctx.R5));
                uint v8 = unchecked((uint)(ctx.R0));
                uint v9 = unchecked((uint)(v7 + v8));
                ctx.C = ((uint)(v9) < (uint)(v7));
                ctx.V = ((((v7 ^ v9) & (v8 ^ v9))) >> 31) != 0;
                ctx.R7 = v9;
                // After a full loop, bit n of R6 is set exactly when table entry n was non-zero.
                uint v10 = unchecked((uint)(ctx.R6 | ctx.R2));
                ctx.N = (int)(v10) < 0;
                ctx.Z = (v10) == 0;
                ctx.R6 = v10;
                // Call arguments: R0 is the word at object+16+4n, R1 the non-zero entry, R2 the
                // word from [sp+4], and R3 the word at offset 44 of the [sp] pointer.
                ctx.R0 = (uint)(Loads.Word(ctx.R7 + 16));
                ctx.R2 = (uint)(Loads.Word(ctx.R13 + 4));
                ctx.R3 = (uint)(Loads.Word(ctx.R3 + 44));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C0F8, true);
                ctx.R14 = (uint)(0x020301D3);
                Recomp.PushActiveCall(0x020301D2);
                Funcs.FUN_0201C0F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020301D2)) return;
            resume_020301D2:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020301C0, 2, true);
                uint v11 = unchecked((uint)(ctx.R4));
                uint v12 = unchecked((uint)(3));
                uint v13 = unchecked((uint)(v11 - v12));
                ctx.N = (int)(v13) < 0;
                ctx.Z = (v13) == 0;
                ctx.C = (v11 >= v12);
                ctx.V = ((int)(((v11 ^ v12) & (v11 ^ v13))) < 0);
                // Only slot 3 runs the block that follows; every other slot goes straight to the
                // second call.
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020301EC, true); goto resume_020301EC; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020301C0, 5, true) + CPUTiming.FetchCycles(0x020301E0, 1, true);
                ctx.R0 = (uint)(Loads.Word(ctx.R13));
                ctx.R1 = (uint)(Loads.Halfword(ctx.R0 + 10));
                ctx.R0 = (uint)(1);
                // 1 << 14 = 0x4000; C takes bit 18 of the source, the last bit shifted out, which
                // is 0.
                uint v14 = unchecked((uint)(ctx.R0 << 14));
                ctx.C = ((ctx.R0 & 0x40000) != 0);
                ctx.R0 = v14;
                uint v15 = unchecked((uint)(ctx.R0 & ctx.R1));
                ctx.N = (int)(v15) < 0;
                ctx.Z = (v15) == 0;
                // Bit 14 of the halfword at offset 10 of the [sp] pointer selects the value
                // stored: set gives 0x0202F73D, clear gives 0x0202F741.
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020301E6, true); goto resume_020301E6; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020301E0, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02030200);
                ctx.R1 = (uint)(0x0202F73D);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020301E8, true);
                goto resume_020301E8;
            resume_020301E6:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020301E0, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02030204);
                ctx.R1 = (uint)(0x0202F741);
            resume_020301E8:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020301E0, 2, true);
                ctx.R0 = (uint)(Loads.Word(ctx.R7 + 16));
                // With R7 = object+12 for slot 3, the value lands 12 bytes into whatever the word
                // at object+28 points to.
                Memory.Write32(ctx.R0 + 12, (uint)(ctx.R1));
            resume_020301EC:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020301E0, 4, true);
                // The second call takes R0 = sub-object+164 and R1 = the slot word at
                // object+16+4n; R7 is only set on the non-zero path, which is one reason zero
                // entries must skip this call.
                ctx.R0 = (uint)(Loads.Word(ctx.R13 + 8));
                ctx.R1 = (uint)(Loads.Word(ctx.R7 + 16));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C268, true);
                ctx.R14 = (uint)(0x020301F5);
                Recomp.PushActiveCall(0x020301F4);
                Funcs.FUN_0201C268(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020301F4)) return;
            resume_020301F4:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020301E0, 3, true);
                ctx.R4 = ctx.R4 + 1;
                uint v16 = unchecked((uint)(ctx.R4));
                uint v17 = unchecked((uint)(5));
                uint v18 = unchecked((uint)(v16 - v17));
                ctx.N = (int)(v18) < 0;
                ctx.Z = (v18) == 0;
                ctx.C = (v16 >= v17);
                ctx.V = ((int)(((v16 ^ v17) & (v16 ^ v18))) < 0);
                // Unsigned compare that loops while R4 < 5, so five slots are visited whenever the
                // pointer from object+8 is non-zero.
                if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020301B0, true); goto resume_020301B0; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020301E0, 1, true);
                // Stores the mask at object+38, the halfword whose bit 0 FUN_02030140 tests.
                Memory.Write16(ctx.R5 + 38, (ushort)(ctx.R6));
            resume_020301FC:;
                uint v110;
                do {
                    Scheduler.Cycles += 1;
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020301E0, 2, true);
                    // Drops the 16 bytes of locals first, so the pop reads the frame saved in the
                    // prologue.
                    ctx.R13 += 16;
                    uint var_R13_58 = (uint)(ctx.R13);
                    ctx.R3 = (uint)(Memory.Read32((uint)(var_R13_58)));
                    ctx.R4 = (uint)(Memory.Read32((uint)(var_R13_58 + 4)));
                    ctx.R5 = (uint)(Memory.Read32((uint)(var_R13_58 + 8)));
                    ctx.R6 = (uint)(Memory.Read32((uint)(var_R13_58 + 12)));
                    ctx.R7 = (uint)(Memory.Read32((uint)(var_R13_58 + 16)));
                    v110 = Memory.Read32((uint)(var_R13_58 + 20));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(var_R13_58, 6, false);
                    ctx.R13 = (uint)(var_R13_58 + 24);
                    Scheduler.Cycles += CPUTiming.JumpCycles(v110, (v110 & 1) != 0);
                    if ((v110 & ~1u) == entryLR) break;
                    uint v111 = v110 & ~1u;
                    if (v111 <= 0x020301E8u) {
                    if (v111 == 0x020301B0u) goto resume_020301B0;
                    if (v111 == 0x020301E6u) goto resume_020301E6;
                    if (v111 == 0x020301E8u) goto resume_020301E8;
                    } else {
                    if (v111 == 0x020301ECu) goto resume_020301EC;
                    if (v111 == 0x020301F4u) goto resume_020301F4;
                    if (v111 == 0x020301FCu) goto resume_020301FC;
                    }
                    // The invalid in-body range is 0x02030172 up to 0x02030208: 0x020301C0 -
                    // 0x02030172 = 0x4E < 0x96 throws, with 0x020301FE reported as the site.
                    if ((v110 & ~1u) - 0x02030172u < 0x96u) throw Recomp.JumpError("FUN_02030170", 0x020301FE, v110);
                    uint v112 = ctx.R14;
                    Recomp.IndirectJump(ctx, v110);
                    Recomp.TailJump(ctx, v112, entryLR);
                } while (false);
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((v110 & 1) << 5)), 0xFF);
            return;
            }
        }
    }
}
#pragma warning restore CS0164
