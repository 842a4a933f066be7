/*
 * Runs one ARM routine against the emulated CPU state in ctx. It takes an object pointer in R0, a
 * slot index in R1 and two values in R2 and R3, and keeps a per-slot word in a table at object
 * offset 896. If the slot already holds an entry whose fields match R2 and the larger of R3 and a
 * global word, it returns at once. Otherwise it clears the slot and fills a stack buffer through
 * several helper calls. When those calls succeed it builds a new entry and stores it, then walks a
 * linked list from object offset 40, makes an indirect call on the sub-object at offset 56 and may
 * pass the slot entry to one more routine. Registers, flags and stack words all live in ctx and
 * emulated memory, and every block charges Scheduler.Cycles, so register contents and stack layout
 * at each call must stay as the callees expect.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

#nullable disable
#pragma warning disable CS8981, CS0164, CS0219
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Stack frame after the prologue: sp+0 and sp+4 hold the fifth and sixth arguments for
        /// FUN_0205A7B0, sp+8 holds the incoming R3, sp+12 the slot table base, sp+16 the
        /// FUN_02030AB4 result, sp+20 a scratch word (432, later 460), and sp+24 through sp+87 a
        /// 64-byte buffer shared by the helper calls.
        /// </summary>
        public static void FUN_0205B0F8(RecompContext ctx) {
            Recomp.NoteEntry(0x205B0F8);
            // Return address with the Thumb bit cleared; the epilogue compares the popped link
            // value against it to tell a plain return from a jump elsewhere.
            uint caller = ctx.R14 & ~1u;
            // When an unwind is being resumed, each check asks whether the pending resume targets
            // that address and continues at the matching label. These are the points just after
            // calls and the branch targets. If nothing matches, execution falls through to a fresh
            // entry.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0205B116)) goto L_0x0205B116;
                if (Recomp.TakePendingResume(0x0205B126)) goto L_0x0205B126;
                if (Recomp.TakePendingResume(0x0205B14A)) goto L_0x0205B14A;
                if (Recomp.TakePendingResume(0x0205B154)) goto L_0x0205B154;
                if (Recomp.TakePendingResume(0x0205B156)) goto L_0x0205B156;
                if (Recomp.TakePendingResume(0x0205B15A)) goto L_0x0205B15A;
                if (Recomp.TakePendingResume(0x0205B164)) goto L_0x0205B164;
                if (Recomp.TakePendingResume(0x0205B16A)) goto L_0x0205B16A;
                if (Recomp.TakePendingResume(0x0205B178)) goto L_0x0205B178;
                if (Recomp.TakePendingResume(0x0205B182)) goto L_0x0205B182;
                if (Recomp.TakePendingResume(0x0205B196)) goto L_0x0205B196;
                if (Recomp.TakePendingResume(0x0205B19E)) goto L_0x0205B19E;
                if (Recomp.TakePendingResume(0x0205B1AC)) goto L_0x0205B1AC;
                if (Recomp.TakePendingResume(0x0205B1B2)) goto L_0x0205B1B2;
                if (Recomp.TakePendingResume(0x0205B1E2)) goto L_0x0205B1E2;
                if (Recomp.TakePendingResume(0x0205B1E4)) goto L_0x0205B1E4;
                if (Recomp.TakePendingResume(0x0205B1F0)) goto L_0x0205B1F0;
                if (Recomp.TakePendingResume(0x0205B204)) goto L_0x0205B204;
                if (Recomp.TakePendingResume(0x0205B206)) goto L_0x0205B206;
                if (Recomp.TakePendingResume(0x0205B212)) goto L_0x0205B212;
                if (Recomp.TakePendingResume(0x0205B214)) goto L_0x0205B214;
                if (Recomp.TakePendingResume(0x0205B21E)) goto L_0x0205B21E;
                if (Recomp.TakePendingResume(0x0205B22C)) goto L_0x0205B22C;
                if (Recomp.TakePendingResume(0x0205B22E)) goto L_0x0205B22E;
                if (Recomp.TakePendingResume(0x0205B23C)) goto L_0x0205B23C;
                if (Recomp.TakePendingResume(0x0205B24C)) goto L_0x0205B24C;
            }
            // Entry cost is charged first, and pending scheduler events run before any register or
            // memory is touched.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x205B0E0, 4, true) + CPUTiming.FetchCycles(0x205B100, 10, true);
            Recomp.NoteBlock(ctx, 0x205B0F8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x205B0F8);
            // Pushes R3–R7 and LR as six words (24 bytes), with R3 at the lowest address; the
            // epilogue pops them from the same offsets in the same order.
            uint mpush__old = ctx.R13;
            uint mpush__addr = mpush__old - 24;
            Write32(mpush__addr, ctx.R3);
            Write32(mpush__addr + 4, ctx.R4);
            Write32(mpush__addr + 8, ctx.R5);
            Write32(mpush__addr + 12, ctx.R6);
            Write32(mpush__addr + 16, ctx.R7);
            Write32(mpush__addr + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(mpush__addr, 6, true);
            ctx.R13 = mpush__old - 24;
            // Reserves 88 bytes of locals below the saved registers; all sp-relative offsets in
            // the body refer to this frame.
            ctx.R13 = ctx.R13 - 88u;
            ctx.R4 = ctx.R0;
            // 246 << 2 = 984, so R1 becomes the word at object+984, which is then tested as a
            // bitmask.
            ctx.R0 = 246u;
            ctx.R0 = ctx.R0 << 2;
            ctx.R5 = ctx.R1;
            ctx.R1 = Word(ctx.R4 + ctx.R0);
            ctx.R0 = 1u;
            // R7 keeps the incoming R2 for the compares and calls further down; the carry computed
            // from adding zero is never read before it is overwritten.
            var t0 = ctx.R2;
            uint t1 = ((uint)0u);
            uint t2 = t0 + t1;
            ctx.C = t2 < t0;
            ctx.R7 = t2;
            // Builds a one-bit mask from the low byte of the index; for example, index 5 gives 1
            // << 5 = 0x20.
            ctx.R0 = (Shifter.LSL(ctx.R0, (ctx.R5 & 255u)));
            ctx.R2 = 1u;
            // The incoming R3 is parked at sp+8 because R3 is reused as scratch below.
            Write32((ctx.R13 + 8u), ctx.R3);
            // R2 ends as 1 if the index bit is set in the word at object+984 and as 0 otherwise;
            // the else branch clears it.
            var t3 = ctx.R0 & ctx.R1;
            ctx.Z = (t3 == 0u);
            if (ctx.Z != true) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B116, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205B100, 1, true);
                ctx.R2 = 0u;
            }
        L_0x0205B116:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B100, 2, true);
            // Remaps the index only when all three tests pass: the bit is set, the byte at
            // object+28 is 11, and the index is 5. In that case the index becomes 8; in every
            // other case it is unchanged.
            var t4 = ctx.R2;
            ctx.Z = (t4 == 0u);
            if (ctx.Z == true) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B126, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205B100, 3, true);
                ctx.R0 = Read8(ctx.R4 + 28u);
                var t5 = ctx.R0 - 11u;
                ctx.Z = (t5 == 0u);
                if (ctx.Z != true) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B126, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x205B120, 2, true);
                    var t6 = ctx.R5 - 5u;
                    ctx.Z = (t6 == 0u);
                    if (ctx.Z != true) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B126, true);
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x205B120, 1, true);
                        ctx.R5 = 8u;
                    }
                }
            }
        L_0x0205B126:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B120, 8, true);
            // 14 << 6 = 896 gives the table base, and R6 = index × 4 is the byte offset; for index
            // 8 the slot is the word at object+928. The base is saved at sp+12 because R0 is
            // reused.
            ctx.R0 = 14u;
            ctx.R0 = ctx.R0 << 6;
            ctx.R0 = ctx.R4 + ctx.R0;
            ctx.R6 = ctx.R5 << 2;
            ctx.R2 = Word(ctx.R0 + ctx.R6);
            Write32((ctx.R13 + 12u), ctx.R0);
            var t7a = ctx.R2;
            ctx.Z = (t7a == 0u);
            // An empty slot goes to L_0x0205B15A, whose own zero test on R2 then sends it straight
            // on to L_0x0205B16A without a release call.
            if (ctx.Z == true) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B15A, true);
                goto L_0x0205B15A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B120, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205B250);
            // R3 takes the word at a fixed address. It is compared, together with the saved R3,
            // only if the entry's field at +4 matches.
            ctx.R1 = 0x020FF870u;
            ctx.R0 = Word(ctx.R2 + 4u);
            ctx.R3 = Word(ctx.R1);
            // The entry's word at +4 must equal the incoming R2; on a mismatch R0 becomes 0,
            // meaning no match.
            var t7 = ctx.R0 - ctx.R7;
            ctx.Z = (t7 == 0u);
            if (ctx.Z != true) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B154, true);
                goto L_0x0205B154;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B140, 4, true);
            // Signed maximum: the branch is taken when saved R3 ≤ global word, leaving the global
            // in R3; otherwise R3 takes the saved value. For example, saved 5 and global 3 give 5,
            // while saved −1 and global 3 give 3.
            ctx.R1 = Word(ctx.R1);
            ctx.R0 = Word(ctx.R13 + 8u);
            var tcmp1 = ctx.R0;
            var tcmp2 = ctx.R1;
            var t8 = tcmp1 - tcmp2;
            ctx.N = (int)t8 < 0;
            ctx.Z = (t8 == 0u);
            ctx.V = (int)((tcmp1 ^ tcmp2) & (tcmp1 ^ t8)) < 0;
            if (ctx.Z == true || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B14A, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205B140, 1, true);
                ctx.R3 = ctx.R0;
            }
        L_0x0205B14A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B140, 3, true);
            // The entry matches only if its word at +8 equals that maximum, giving R0 = 1; any
            // other value leads to R0 = 0.
            ctx.R0 = Word(ctx.R2 + 8u);
            var t9 = ctx.R3 - ctx.R0;
            ctx.Z = (t9 == 0u);
            if (ctx.Z != true) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B154, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205B140, 2, true);
                ctx.R0 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B156, true);
                goto L_0x0205B156;
            }
        L_0x0205B154:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B140, 1, true);
            ctx.R0 = 0u;
        L_0x0205B156:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B140, 2, true);
            var t10 = ctx.R0;
            uint t11 = ((uint)0x00000000);
            uint t12 = (t10 - t11);
            ctx.N = (int)t12 < 0;
            ctx.Z = (t12 == 0u);
            ctx.C = t10 >= t11;
            ctx.V = (int)((t10 ^ t11) & (t10 ^ t12)) < 0;
            // On a match the routine goes straight to the epilogue, skipping the table update, the
            // list walk and the indirect call.
            if (ctx.Z != true) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B24C, true);
                goto L_0x0205B24C;
            }
        L_0x0205B15A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B140, 2, true);
            // A non-empty entry that did not match is passed to FUN_0205A8B4 and its slot is then
            // zeroed. If any later step exits early, the slot stays 0 instead of holding the old
            // pointer.
            var t13 = ctx.R2;
            ctx.Z = (t13 == 0u);
            if (ctx.Z == true) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B16A, true);
                goto L_0x0205B16A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B140, 1, true) + CPUTiming.FetchCycles(0x205B160, 2, true);
            var t14 = ctx.R2;
            uint t15 = ((uint)0u);
            uint t16 = t14 + t15;
            ctx.N = (int)t16 < 0;
            ctx.Z = (t16 == 0u);
            ctx.C = t16 < t14;
            ctx.V = (int)((t14 ^ t16) & (t15 ^ t16)) < 0;
            ctx.R0 = t16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205A8B4, true);
            // R14 gets the return address with bit 0 set (Thumb). Push/PopActiveCall bracket the
            // call, and if an unwind is under way that does not resume here, the method returns
            // immediately. Every call below follows this same pattern.
            ctx.R14 = 0x0205B165;
            Recomp.PushActiveCall(0x0205B164);
            Funcs.FUN_0205A8B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205B164)) return;
        L_0x0205B164:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B160, 3, true);
            ctx.R0 = Word(ctx.R13 + 12u);
            ctx.R1 = 0u;
            Write32((ctx.R0 + ctx.R6), ctx.R1);
        L_0x0205B16A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B160, 2, true);
            var t17 = ctx.R7;
            uint t18 = ((uint)0x00000000);
            uint t19 = (t17 - t18);
            ctx.N = (int)t19 < 0;
            ctx.Z = (t19 == 0u);
            ctx.C = t17 >= t18;
            ctx.V = (int)((t17 ^ t18) & (t17 ^ t19)) < 0;
            // A zero R2 argument exits here, with the slot already empty or cleared.
            if (ctx.Z == true) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B24C, true);
                goto L_0x0205B24C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B160, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205B254);
            // Fills the 64-byte buffer at sp+24 through FUN_0200FBC4, with a fixed address in R1
            // and the possibly remapped index in R2.
            ctx.R1 = 0x020FF8B7u;
            ctx.R0 = ctx.R13 + 24u;
            var t20 = ctx.R5;
            uint t21 = ((uint)0u);
            uint t22 = t20 + t21;
            ctx.N = (int)t22 < 0;
            ctx.Z = (t22 == 0u);
            ctx.C = t22 < t20;
            ctx.V = (int)((t20 ^ t22) & (t21 ^ t22)) < 0;
            ctx.R2 = t22;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200FBC4, true);
            ctx.R14 = 0x0205B179;
            Recomp.PushActiveCall(0x0205B178);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205B178)) return;
        L_0x0205B178:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B160, 4, true) + CPUTiming.FetchCycles(0x205B180, 1, true);
            // Passes object+56 and the buffer to FUN_02030AB4. The result is kept at sp+16, and a
            // result of 0xFFFFFFFF (~0) exits with the slot empty.
            ctx.R0 = ctx.R4;
            var t23 = ctx.R0;
            uint t24 = ((uint)0x00000038);
            uint t25 = t23 + t24;
            ctx.N = (int)t25 < 0;
            ctx.Z = (t25 == 0u);
            ctx.C = t25 < t23;
            ctx.V = (int)((t23 ^ t25) & (t24 ^ t25)) < 0;
            ctx.R0 = t25;
            ctx.R1 = ctx.R13 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2030AB4, true);
            ctx.R14 = 0x0205B183;
            Recomp.PushActiveCall(0x0205B182);
            Funcs.FUN_02030AB4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205B182)) return;
        L_0x0205B182:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B180, 5, true);
            ctx.R1 = 0u;
            ctx.R1 = ~ctx.R1;
            Write32((ctx.R13 + 16u), ctx.R0);
            var t26 = ctx.R0;
            uint t27 = ctx.R1;
            uint t28 = (t26 - t27);
            ctx.N = (int)t28 < 0;
            ctx.Z = (t28 == 0u);
            ctx.C = t26 >= t27;
            ctx.V = (int)((t26 ^ t27) & (t26 ^ t28)) < 0;
            if (ctx.Z == true) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B24C, true);
                goto L_0x0205B24C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B180, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205B258);
            // Refills the buffer from a second fixed address and the R2 argument, then passes it
            // to FUN_0202D504 with R1 = 0; a zero result exits with the slot empty.
            ctx.R1 = 0x020FF8C1u;
            ctx.R0 = ctx.R13 + 24u;
            var t29 = ctx.R7;
            uint t30 = ((uint)0x00000000);
            uint t31 = t29 + t30;
            ctx.N = (int)t31 < 0;
            ctx.Z = (t31 == 0u);
            ctx.C = t31 < t29;
            ctx.V = (int)((t29 ^ t31) & (t30 ^ t31)) < 0;
            ctx.R2 = t31;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200FBC4, true);
            ctx.R14 = 0x0205B197;
            Recomp.PushActiveCall(0x0205B196);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205B196)) return;
        L_0x0205B196:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B180, 4, true);
            ctx.R0 = ctx.R13 + 24u;
            uint t32 = ((uint)0x00000000);
            ctx.N = (int)t32 < 0;
            ctx.Z = (t32 == 0u);
            ctx.R1 = t32;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202D504, true);
            ctx.R14 = 0x0205B19F;
            Recomp.PushActiveCall(0x0205B19E);
            Funcs.FUN_0202D504(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205B19E)) return;
        L_0x0205B19E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B180, 1, true) + CPUTiming.FetchCycles(0x205B1A0, 1, true);
            var t33 = ctx.R0;
            uint t34 = ((uint)0x00000000);
            uint t35 = (t33 - t34);
            ctx.N = (int)t35 < 0;
            ctx.Z = (t35 == 0u);
            ctx.C = t33 >= t34;
            ctx.V = (int)((t33 ^ t34) & (t33 ^ t35)) < 0;
            if (ctx.Z == true) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B24C, true);
                goto L_0x0205B24C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B1A0, 5, true);
            // 27 << 4 = 432, kept at sp+20 and passed as R0 to FUN_02026998. Its result goes to R5
            // and, unchanged in R0, becomes the argument to FUN_02026E04.
            ctx.R0 = 27u;
            var t36 = ctx.R0 << 4;
            ctx.N = (int)t36 < 0;
            ctx.Z = (t36 == 0u);
            ctx.C = (ctx.R0 & 268435456u) != 0u;
            ctx.R0 = t36;
            Write32((ctx.R13 + 20u), ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026998, true);
            ctx.R14 = 0x0205B1AD;
            Recomp.PushActiveCall(0x0205B1AC);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205B1AC)) return;
        L_0x0205B1AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B1A0, 3, true);
            var t37 = ctx.R0;
            uint t38 = ((uint)0u);
            uint t39 = t37 + t38;
            ctx.N = (int)t39 < 0;
            ctx.Z = (t39 == 0u);
            ctx.C = t39 < t37;
            ctx.V = (int)((t37 ^ t39) & (t38 ^ t39)) < 0;
            ctx.R5 = t39;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026E04, true);
            ctx.R14 = 0x0205B1B3;
            Recomp.PushActiveCall(0x0205B1B2);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205B1B2)) return;
        L_0x0205B1B2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B1A0, 6, true);
            // Writes 432 and then 1 into the first two words at the pointer returned by
            // FUN_02026E04. A zero result from FUN_02026998 then skips construction, so the slot
            // receives 0.
            ctx.R1 = Word(ctx.R13 + 20u);
            Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1u;
            Write32((ctx.R0 + 4u), ctx.R1);
            var t40 = ctx.R5;
            ctx.Z = (t40 == 0u);
            if (ctx.Z == true) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B1E4, true);
                goto L_0x0205B1E4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B1A0, 1, true) + CPUTiming.FetchCycles(0x205B1C0, 16, true) + CPUTiming.FetchCycles(0x205B1E0, 1, true);
            // Sets up FUN_0205A7B0: R0 = the FUN_02026998 result, R1 = object+32, R2 = the R2
            // argument, R3 = the buffer, [sp] = the saved R3. [sp+4] = the word at object+460 plus
            // the lookup result × 48; for example, result 2 adds 96.
            ctx.R0 = Word(ctx.R13 + 8u);
            ctx.R1 = Word(ctx.R13 + 16u);
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 20u);
            ctx.R2 = 48u;
            ctx.R0 = ctx.R0 + 28u;
            Write32((ctx.R13 + 20u), ctx.R0);
            var t41 = ctx.R1 * ctx.R2;
            ctx.R2 = t41;
            ctx.R0 = Word(ctx.R4 + ctx.R0);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R0 + ctx.R2;
            Write32((ctx.R13 + 4u), ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R1 + 32u;
            var t42 = ctx.R7;
            uint t43 = ((uint)0u);
            uint t44 = t42 + t43;
            ctx.N = (int)t44 < 0;
            ctx.Z = (t44 == 0u);
            ctx.C = t44 < t42;
            ctx.V = (int)((t42 ^ t44) & (t43 ^ t44)) < 0;
            ctx.R2 = t44;
            ctx.R3 = ctx.R13 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205A7B0, true);
            ctx.R14 = 0x0205B1E3;
            Recomp.PushActiveCall(0x0205B1E2);
            Funcs.FUN_0205A7B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205B1E2)) return;
        L_0x0205B1E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B1E0, 1, true);
            // The value returned by FUN_0205A7B0 becomes the new slot entry.
            ctx.R5 = ctx.R0;
        L_0x0205B1E4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B1E0, 6, true);
            // Stores R5 into the slot, either the new entry or 0, then sets up the list walk with
            // R7 = 0xFFFFFFFF as a sentinel and R5 = the head at object+40.
            ctx.R0 = Word(ctx.R13 + 12u);
            ctx.R7 = 0u;
            Write32((ctx.R0 + ctx.R6), ctx.R5);
            ctx.R5 = Word(ctx.R4 + 40u);
            ctx.R7 = ~ctx.R7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B22E, true);
            goto L_0x0205B22E;
        // Loop head for each list node; the event check runs on every iteration, so a long list
        // does not hold back scheduled events.
        L_0x0205B1F0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B1E0, 3, true);
            Recomp.NoteBlock(ctx, 0x205B1F0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x205B1F0);
            // A node whose word at +36 equals 0xFFFFFFFF takes the FUN_02022C0C path with
            // (node+24, node+28, 0). Any other value checks the signed byte at offset 2 of the
            // structure that node+28 points to.
            ctx.R2 = Word(ctx.R5 + 36u);
            var t45 = ctx.R2;
            uint t46 = ctx.R7;
            uint t47 = (t45 - t46);
            ctx.Z = (t47 == 0u);
            ctx.C = t45 >= t46;
            ctx.V = (int)((t45 ^ t46) & (t45 ^ t47)) < 0;
            if (ctx.Z == true) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B214, true);
                goto L_0x0205B214;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B1E0, 5, true);
            ctx.R1 = Word(ctx.R5 + 28u);
            ctx.R0 = 2u;
            // Only a zero byte leads to FUN_02022D44, called with R0 = node+24, R1 = node+28, R2 =
            // node+36 and R3 = node+40; a non-zero byte skips the call.
            ctx.R0 = (uint)(sbyte)Read8(ctx.R1 + ctx.R0);
            var t48 = ctx.R0;
            ctx.Z = (t48 == 0u);
            if (ctx.Z != true) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B204, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205B200, 2, true);
                ctx.R0 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B206, true);
                goto L_0x0205B206;
            }
        L_0x0205B204:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B200, 1, true);
            ctx.R0 = 0u;
        L_0x0205B206:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B200, 2, true);
            var t49 = ctx.R0;
            uint t50 = ((uint)0x00000000);
            uint t51 = (t49 - t50);
            ctx.N = (int)t51 < 0;
            ctx.Z = (t51 == 0u);
            ctx.C = t49 >= t50;
            ctx.V = (int)((t49 ^ t50) & (t49 ^ t51)) < 0;
            if (ctx.Z == true) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B21E, true);
                goto L_0x0205B21E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B200, 4, true);
            ctx.R0 = Word(ctx.R5 + 24u);
            ctx.R3 = Word(ctx.R5 + 40u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2022D44, true);
            ctx.R14 = 0x0205B213;
            Recomp.PushActiveCall(0x0205B212);
            Funcs.FUN_02022D44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205B212)) return;
        L_0x0205B212:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B200, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B21E, true);
            goto L_0x0205B21E;
        L_0x0205B214:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B200, 5, true);
            ctx.R0 = Word(ctx.R5 + 24u);
            ctx.R1 = Word(ctx.R5 + 28u);
            var t52 = ((uint)0x00000000);
            ctx.N = (int)t52 < 0;
            ctx.Z = (t52 == 0u);
            ctx.R2 = t52;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2022C0C, true);
            ctx.R14 = 0x0205B21F;
            Recomp.PushActiveCall(0x0205B21E);
            Funcs.FUN_02022C0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205B21E)) return;
        L_0x0205B21E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B200, 1, true) + CPUTiming.FetchCycles(0x205B220, 2, true);
            // Regardless of which path ran above, a non-zero word at node+32 leads to FUN_02022BA8
            // with (node+24, node+32, 0).
            ctx.R1 = Word(ctx.R5 + 32u);
            var t53 = ctx.R1;
            uint t54 = ((uint)0u);
            uint t55 = (t53 - t54);
            ctx.Z = (t55 == 0u);
            ctx.C = t53 >= t54;
            ctx.V = (int)((t53 ^ t54) & (t53 ^ t55)) < 0;
            if (ctx.Z == true) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B22C, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205B220, 4, true);
                ctx.R0 = Word(ctx.R5 + 24u);
                var t56 = ((uint)0x00000000);
                ctx.N = (int)t56 < 0;
                ctx.Z = (t56 == 0u);
                ctx.R2 = t56;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2022BA8, true);
                ctx.R14 = 0x0205B22D;
                Recomp.PushActiveCall(0x0205B22C);
                Funcs.FUN_02022BA8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205B22C)) return;
            }
        L_0x0205B22C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B220, 1, true);
            // Advances to the next node through the pointer at +20; a zero pointer ends the loop.
            ctx.R5 = Word(ctx.R5 + 20u);
        L_0x0205B22E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B220, 2, true);
            var t57 = ctx.R5;
            ctx.Z = (t57 == 0u);
            if (ctx.Z != true) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B1F0, true);
                goto L_0x0205B1F0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B220, 5, true);
            // R4 moves permanently to object+56. The call target is the word at offset 28 of the
            // table whose address is the first word of that sub-object, and bit 0 of the target
            // sets the mode used for timing.
            ctx.R4 = ctx.R4 + 56u;
            var t58 = ctx.R4;
            uint t59 = ((uint)0x00000000);
            uint t60 = t58 + t59;
            ctx.N = (int)t60 < 0;
            ctx.Z = (t60 == 0u);
            ctx.C = t60 < t58;
            ctx.V = (int)((t58 ^ t60) & (t59 ^ t60)) < 0;
            ctx.R0 = t60;
            ctx.R1 = Word(ctx.R0);
            ctx.R1 = Word(ctx.R1 + 28u);
            var t61 = ctx.R1;
            ctx.R14 = 0x0205B23D;
            Scheduler.Cycles += CPUTiming.JumpCycles(t61, (t61 & 1u) != 0u);
            ctx.R14 = 0x0205B23D;
            // LookupFunc resolves the target address to a routine. The usual unwind check follows,
            // but no active-call bracket is pushed for this call.
            Recomp.LookupFunc(t61).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205B23C)) return;
        L_0x0205B23C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205B220, 2, true);
            // A zero result exits. Otherwise the slot word is read again and FUN_02033A48 receives
            // it plus 12, with R1 = 3; if the slot is 0, R0 is just 12.
            var t62 = ctx.R0;
            uint t63 = ((uint)0x00000000);
            uint t64 = (t62 - t63);
            ctx.N = (int)t64 < 0;
            ctx.Z = (t64 == 0u);
            ctx.C = t62 >= t63;
            ctx.V = (int)((t62 ^ t63) & (t62 ^ t64)) < 0;
            if (ctx.Z == true) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B24C, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205B240, 6, true);
                ctx.R0 = Word(ctx.R13 + 12u);
                ctx.R1 = 3u;
                ctx.R0 = Word(ctx.R0 + ctx.R6);
                var t65 = ctx.R0;
                uint t66 = ((uint)0x0000000C);
                uint t67 = t65 + t66;
                ctx.N = (int)t67 < 0;
                ctx.Z = (t67 == 0u);
                ctx.C = t67 < t65;
                ctx.V = (int)((t65 ^ t67) & (t66 ^ t67)) < 0;
                ctx.R0 = t67;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2033A48, true);
                ctx.R14 = 0x0205B24D;
                Recomp.PushActiveCall(0x0205B24C);
                Funcs.FUN_02033A48(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205B24C)) return;
            }
        L_0x0205B24C:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x205B240, 2, true);
            // Releases the 88-byte frame, then pops R3–R7 and the saved link value from the
            // offsets used by the prologue, which returns SP to its value at entry.
            ctx.R13 = ctx.R13 + 88u;
            var t71 = ctx.R13;
            uint mpop__addr = t71;
            ctx.R3 = Read32(mpop__addr);
            ctx.R4 = Read32(mpop__addr + 4);
            ctx.R5 = Read32(mpop__addr + 8);
            ctx.R6 = Read32(mpop__addr + 12);
            ctx.R7 = Read32(mpop__addr + 16);
            var mpop__val_0x0205B24C = Read32(mpop__addr + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(mpop__addr, 6, false);
            ctx.R13 = t71 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(mpop__val_0x0205B24C, (mpop__val_0x0205B24C & 1u) != 0u);
            // A popped value equal to caller is a plain return. Values naming a label of this
            // routine continue inside it, and other addresses from 0x205B0FA through 0x205B25B
            // throw JumpError. Any remaining address is handed to IndirectJump and then TailJump
            // along with the saved R14 and caller.
            if ((mpop__val_0x0205B24C & ~1u) == caller) goto L_return;
            switch (mpop__val_0x0205B24C & ~1u) {
                case 0x205B116: goto L_0x0205B116;
                case 0x205B126: goto L_0x0205B126;
                case 0x205B14A: goto L_0x0205B14A;
                case 0x205B154: goto L_0x0205B154;
                case 0x205B156: goto L_0x0205B156;
                case 0x205B15A: goto L_0x0205B15A;
                case 0x205B16A: goto L_0x0205B16A;
                case 0x205B1E4: goto L_0x0205B1E4;
                case 0x205B1F0: goto L_0x0205B1F0;
                case 0x205B204: goto L_0x0205B204;
                case 0x205B206: goto L_0x0205B206;
                case 0x205B214: goto L_0x0205B214;
                case 0x205B21E: goto L_0x0205B21E;
                case 0x205B22C: goto L_0x0205B22C;
                case 0x205B22E: goto L_0x0205B22E;
                case 0x205B23C: goto L_0x0205B23C;
                case 0x205B24C: goto L_0x0205B24C;
            }
            if ((mpop__val_0x0205B24C & ~1u) - 0x205B0FAu < 0x162u)
                throw Recomp.JumpError("FUN_0205B0F8", 0x0205B24E, mpop__val_0x0205B24C);
            uint returnLink = ctx.R14;
            Recomp.IndirectJump(ctx, mpop__val_0x0205B24C);
            Recomp.TailJump(ctx, returnLink, caller);
        L_return:
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((mpop__val_0x0205B24C & 1u) << 5), 0xFF);
            return;
        }
    }
}
