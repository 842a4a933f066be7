/*
 * Runs a chain of ARM7 routines against one shared register context, charging cycles to the ARM7
 * scheduler and reading and writing memory through the Loads and Memory helpers. The main entry
 * dispatches on the halfword at R10+0x2C. A value of 0 leads through checks on records reached
 * from R4, R5 and R10, with up to three calls before a tail into FUN_027F45AC. A value of 1 calls
 * several helpers, fills fields of the record returned in R0 and then enters a loop. Any other
 * value tails straight into FUN_027F459C. The loop is FUN_027F433C and static_2_027F4330 calling
 * each other until R5 reaches R11; each non-tail call records its return address with
 * PushActiveCall and R14, so every method except FUN_027F433C can be re-entered at the code after
 * that call.
 */
using System;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Entry block at 0x027F41A0; through its labels it covers every block up to the loop
        /// set-up. Labels carry the addresses passed to TakePendingResume and TryResumeAt, so a
        /// resumed call lands on the label with the matching number. R4, R5, R6, R8, R10 and R11
        /// are read as inputs, and R4, R5, R6 and R11 are overwritten on the path to the loop.
        /// </summary>
        public static void static_2_027F41A0(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027F41A0);
            // Clears bit 0 of the incoming link register, the bit ARM interworking uses to mark
            // Thumb state; return0 is handed to every TailJump in this method.
            uint return0 = ctx.R14 & ~1u;
            // On re-entry after an unwind, each call-return address is tried in order, and the
            // first one TakePendingResume accepts picks the label, skipping the entry cycle charge
            // and event check; if none is accepted, execution falls through to the normal start.
            if (LibRecomp.ARM7.Recomp.HasPendingResume) {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F41B8)) goto j_027f41b8;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F4204)) goto j_027f4204;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F422C)) goto j_027f422c;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F4244)) goto j_027f4244;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F4270)) goto j_027f4270;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F4280)) goto j_027f4280;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F4294)) goto j_027f4294;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F4298)) goto j_027f4298;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F42B4)) goto j_027f42b4;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F42D0)) goto j_027f42d0;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F430C)) goto j_027f430c;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F4318)) goto j_027f4318;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F4324)) goto j_027f4324;
            }
            // Cycles are charged per block, but HandleEvents is checked only here at entry, so
            // blocks reached by goto inside this method never call it themselves.
            NTRModern.ARM7.Scheduler.Cycles += 14;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027F41A0);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027F41A0);
            }
            // Three-way dispatch on this halfword: 0 continues at j_027f41b8, 1 jumps to
            // j_027f4298, and any other value, for example 5, tails into FUN_027F459C.
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R10 + 0x2Cu);
            uint tmp1 = ctx.R0;
            ctx.Z = tmp1 == 0x0u;
            if (ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 22;
            } else {
                NTRModern.ARM7.Scheduler.Cycles += 8;
                uint tmp2 = ctx.R0;
                uint tmp3 = 0x1u;
                // Every compare in this file uses the same flag rule: N is the sign of the
                // difference, Z is set when the values are equal, C is set when no borrow occurs
                // (unsigned first >= second), and V is set on signed overflow. Example: 0 - 1
                // gives 0xFFFFFFFF, so N=1, Z=0, C=0, V=0.
                uint result1 = tmp2 - tmp3;
                ctx.N = (int)result1 < 0;
                ctx.Z = result1 == 0x0u;
                ctx.C = tmp2 >= tmp3;
                ctx.V = (int)((tmp2 ^ tmp3) & (tmp2 ^ result1)) < 0;
                if (ctx.Z) {
                    NTRModern.ARM7.Scheduler.Cycles += 22;
                    goto j_027f4298;
                }
                NTRModern.ARM7.Scheduler.Cycles += 4;
                NTRModern.ARM7.Scheduler.Cycles += 22;
                uint link1 = ctx.R14;
                Funcs.FUN_027F459C(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, link1, return0);
                return;
            }
        j_027f41b8:
            NTRModern.ARM7.Scheduler.Cycles += 42;
            // The halfword at R4+0xC selects the next step: when it is 1, a further lookup chooses
            // between two register set-ups; otherwise control moves on to j_027f4204.
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 0xCu);
            uint tmp4 = ctx.R1;
            uint tmp5 = 0x1u;
            uint result2 = tmp4 - tmp5;
            ctx.N = (int)result2 < 0;
            ctx.Z = result2 == 0x0u;
            ctx.C = tmp4 >= tmp5;
            ctx.V = (int)((tmp4 ^ tmp5) & (tmp4 ^ result2)) < 0;
            // These conditional steps run in sequence only while Z stays set: the word at
            // 0x027F45F0 is loaded and followed as an address, 0x300 is added, and the halfword at
            // +0x32 is compared with 1.
            if (ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x027F45F0u);
            }
            if (ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R0);
            }
            if (ctx.Z) {
                ctx.R0 = ctx.R0 + 0x300u;
            }
            if (ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 0x32u);
            }
            if (ctx.Z) {
                uint tmp6 = ctx.R0;
                uint tmp7 = 0x1u;
                uint result3 = tmp6 - tmp7;
                ctx.N = (int)result3 < 0;
                // This compare replaces Z, so the steps below test the lookup result rather than
                // the R4+0xC check; they run only when both values equal 1.
                ctx.Z = result3 == 0x0u;
                ctx.C = tmp6 >= tmp7;
                ctx.V = (int)((tmp6 ^ tmp7) & (tmp6 ^ result3)) < 0;
            }
            if (ctx.Z) {
                ctx.R9 = 0xDu;
            }
            if (ctx.Z) {
                ctx.R7 = 0x1u;
            }
            // With both values equal to 1, R9=0xD and R7=1 are handed to FUN_027F45AC in the tail
            // call.
            if (ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                uint link2 = ctx.R14;
                Funcs.FUN_027F45AC(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, link2, return0);
                return;
            }
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // R1 still holds the R4+0xC halfword, so this repeats the first test. A value other
            // than 1 continues at j_027f4204 with Z clear. A value of 1, reached because the
            // lookup value was not 1, picks R9 from the halfword at R10+0x2E.
            uint tmp8 = ctx.R1;
            uint tmp9 = 0x1u;
            uint result4 = tmp8 - tmp9;
            ctx.N = (int)result4 < 0;
            ctx.Z = result4 == 0x0u;
            ctx.C = tmp8 >= tmp9;
            ctx.V = (int)((tmp8 ^ tmp9) & (tmp8 ^ result4)) < 0;
            if (!ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 22;
            } else {
                NTRModern.ARM7.Scheduler.Cycles += 30;
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R10 + 0x2Eu);
                ctx.R7 = 0x1u;
                uint tmp10 = ctx.R0;
                uint tmp11 = 0x1u;
                uint result5 = tmp10 - tmp11;
                ctx.N = (int)result5 < 0;
                ctx.Z = result5 == 0x0u;
                ctx.C = tmp10 >= tmp11;
                ctx.V = (int)((tmp10 ^ tmp11) & (tmp10 ^ result5)) < 0;
                // A halfword of 1 at R10+0x2E gives R9=0 and leaves R8 as passed in; any other
                // value gives R9=0xE and R8=2. R7 is 1 either way.
                if (ctx.Z) {
                    ctx.R9 = 0x0u;
                }
                if (!ctx.Z) {
                    ctx.R9 = 0xEu;
                }
                if (!ctx.Z) {
                    ctx.R8 = 0x2u;
                }
                NTRModern.ARM7.Scheduler.Cycles += 22;
                uint link3 = ctx.R14;
                Funcs.FUN_027F45AC(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, link3, return0);
                return;
            }
        // When reached by falling through, Z is clear and the early tail call is skipped; on a
        // resume at this address, Z is whatever the context holds.
        j_027f4204:
            NTRModern.ARM7.Scheduler.Cycles += 4;
            if (ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                uint link4 = ctx.R14;
                Funcs.FUN_027F45AC(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, link4, return0);
                return;
            }
            NTRModern.ARM7.Scheduler.Cycles += 26;
            // FUN_027EAFF8 is called only when the halfword at R10+0x2E is 2 and the halfword at
            // +0x16 is 0, in the record whose address is the word at R5+0x18; otherwise the
            // routine tails to FUN_027F45AC.
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R10 + 0x2Eu);
            uint tmp12 = ctx.R0;
            uint tmp13 = 0x2u;
            uint result6 = tmp12 - tmp13;
            ctx.N = (int)result6 < 0;
            ctx.Z = result6 == 0x0u;
            ctx.C = tmp12 >= tmp13;
            ctx.V = (int)((tmp12 ^ tmp13) & (tmp12 ^ result6)) < 0;
            if (ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R5 + 0x18u);
            }
            if (ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R1 + 0x16u);
            }
            if (ctx.Z) {
                uint tmp14 = ctx.R0;
                uint tmp15 = 0x0u;
                uint result7 = tmp14 - tmp15;
                ctx.N = (int)result7 < 0;
                ctx.Z = result7 == 0x0u;
                ctx.C = tmp14 >= tmp15;
                ctx.V = (int)((tmp14 ^ tmp15) & (tmp14 ^ result7)) < 0;
            }
            if (!ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                uint link5 = ctx.R14;
                Funcs.FUN_027F45AC(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, link5, return0);
                return;
            }
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // Arguments: R0 points 0x10 bytes into that record, and R1 points 0x1E bytes past R10.
            ctx.R0 = ctx.R1 + 0x10u;
            ctx.R1 = ctx.R10 + 0x1Eu;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            // R14 is set to the return address for the callee's link register, and the same
            // address is pushed so an unwinding pass can resume at j_027f422c. If TryResumeAt
            // declines, this method returns at once without its tail call.
            ctx.R14 = 0x027F422C;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027F422Cu);
            Funcs.FUN_027EAFF8(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027F422Cu)) {
                return;
            }
        j_027f422c:
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // A zero result from FUN_027EAFF8 ends the routine through FUN_027F45AC; a non-zero
            // result goes on to compare the halfword at R5 with 0x31.
            uint tmp16 = ctx.R0;
            uint tmp17 = 0x0u;
            uint result8 = tmp16 - tmp17;
            ctx.N = (int)result8 < 0;
            ctx.Z = result8 == 0x0u;
            ctx.C = tmp16 >= tmp17;
            ctx.V = (int)((tmp16 ^ tmp17) & (tmp16 ^ result8)) < 0;
            if (ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                uint link6 = ctx.R14;
                Funcs.FUN_027F45AC(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, link6, return0);
                return;
            }
            NTRModern.ARM7.Scheduler.Cycles += 14;
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 0x0u);
            uint tmp18 = ctx.R0;
            uint tmp19 = 0x31u;
            uint result9 = tmp18 - tmp19;
            ctx.N = (int)result9 < 0;
            ctx.Z = result9 == 0x0u;
            ctx.C = tmp18 >= tmp19;
            ctx.V = (int)((tmp18 ^ tmp19) & (tmp18 ^ result9)) < 0;
            if (!ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                uint link7 = ctx.R14;
                Funcs.FUN_027F45AC(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, link7, return0);
                return;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R14 = 0x027F4244;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027F4244u);
            Funcs.FUN_027EB728(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027F4244u)) {
                return;
            }
        j_027f4244:
            NTRModern.ARM7.Scheduler.Cycles += 38;
            // The halfword at R10+0x30 decides what is stored at +4 and +6 of the record whose
            // address is the word at R5+0x1C. A non-zero value stores 12 and that halfword. Zero
            // calls FUN_037F9104 with R0=0x30 and then stores the low 16 bits of R11 at both
            // offsets.
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R10 + 0x30u);
            uint tmp20 = ctx.R0;
            uint tmp21 = 0x0u;
            uint result10 = tmp20 - tmp21;
            ctx.N = (int)result10 < 0;
            ctx.Z = result10 == 0x0u;
            ctx.C = tmp20 >= tmp21;
            ctx.V = (int)((tmp20 ^ tmp21) & (tmp20 ^ result10)) < 0;
            if (!ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R5 + 0x1Cu);
            }
            if (!ctx.Z) {
                ctx.R0 = 0xCu;
            }
            if (!ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 14;
                NTRModern.ARM7.Memory.Write16(ctx.R1 + 0x4u, (ushort)ctx.R0);
            }
            if (!ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R10 + 0x30u);
            }
            // The record address is loaded again from R5+0x1C because R1, which held it, was just
            // overwritten with the halfword to store.
            if (!ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R5 + 0x1Cu);
            }
            if (!ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 14;
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 0x6u, (ushort)ctx.R1);
            }
            if (!ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto j_027f4280;
            }
            NTRModern.ARM7.Scheduler.Cycles += 8;
            ctx.R0 = 0x30u;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x027F4270;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027F4270u);
            Funcs.FUN_037F9104(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027F4270u)) {
                return;
            }
        j_027f4270:
            NTRModern.ARM7.Scheduler.Cycles += 48;
            ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R5 + 0x1Cu);
            NTRModern.ARM7.Memory.Write16(ctx.R0 + 0x4u, (ushort)ctx.R11);
            ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R5 + 0x1Cu);
            NTRModern.ARM7.Memory.Write16(ctx.R0 + 0x6u, (ushort)ctx.R11);
        j_027f4280:
            NTRModern.ARM7.Scheduler.Cycles += 34;
            ctx.R0 = 0x2u;
            ctx.R2 = 0x35u;
            ctx.R1 = ctx.R0;
            NTRModern.ARM7.Memory.Write16(ctx.R5, (ushort)ctx.R2);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x027F4294;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027F4294u);
            Funcs.FUN_037F84F4(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027F4294u)) {
                return;
            }
        j_027f4294:
            NTRModern.ARM7.Scheduler.Cycles += 4;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            uint link8 = ctx.R14;
            Funcs.FUN_027F45AC(ctx);
            LibRecomp.ARM7.Recomp.TailJump(ctx, link8, return0);
            return;
        j_027f4298:
            NTRModern.ARM7.Scheduler.Cycles += 14;
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 0xCu);
            uint tmp22 = ctx.R0;
            uint tmp23 = 0x1u;
            uint result11 = tmp22 - tmp23;
            ctx.N = (int)result11 < 0;
            ctx.Z = result11 == 0x0u;
            ctx.C = tmp22 >= tmp23;
            ctx.V = (int)((tmp22 ^ tmp23) & (tmp22 ^ result11)) < 0;
            if (!ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                uint link9 = ctx.R14;
                Funcs.static_2_027F4448(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, link9, return0);
                return;
            }
            NTRModern.ARM7.Scheduler.Cycles += 16;
            // The shift pair keeps only the low 16 bits of R6, zero-extended because the right
            // shift is unsigned; for example, 0x12345678 becomes 0x5678.
            ctx.R0 = ctx.R6 << 0x10;
            ctx.R0 = ctx.R0 >> 0x10;
            ctx.R1 = 0x20u;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R14 = 0x027F42B4;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027F42B4u);
            Funcs.FUN_027EC764(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027F42B4u)) {
                return;
            }
        j_027f42b4:
            NTRModern.ARM7.Scheduler.Cycles += 14;
            // A halfword other than 1 at R10+0x2E hands off to static_2_027F4350; a value of 1
            // calls FUN_027F283C with R0=R10+0x1E, R1=0x80 and R2=1.
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R10 + 0x2Eu);
            uint tmp24 = ctx.R0;
            uint tmp25 = 0x1u;
            uint result12 = tmp24 - tmp25;
            ctx.N = (int)result12 < 0;
            ctx.Z = result12 == 0x0u;
            ctx.C = tmp24 >= tmp25;
            ctx.V = (int)((tmp24 ^ tmp25) & (tmp24 ^ result12)) < 0;
            if (!ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                uint link10 = ctx.R14;
                Funcs.static_2_027F4350(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, link10, return0);
                return;
            }
            NTRModern.ARM7.Scheduler.Cycles += 16;
            ctx.R2 = 0x1u;
            ctx.R0 = ctx.R10 + 0x1Eu;
            ctx.R1 = 0x80u;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R14 = 0x027F42D0;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027F42D0u);
            Funcs.FUN_027F283C(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027F42D0u)) {
                return;
            }
        j_027f42d0:
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // The result of FUN_027F283C is kept in R4 and used as a record address from here on;
            // zero ends the routine through FUN_027F45AC.
            uint tmp26 = ctx.R0;
            ctx.N = (int)tmp26 < 0;
            ctx.Z = tmp26 == 0x0u;
            ctx.R4 = tmp26;
            if (ctx.Z) {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                uint link11 = ctx.R14;
                Funcs.FUN_027F45AC(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, link11, return0);
                return;
            }
            NTRModern.ARM7.Scheduler.Cycles += 102;
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R10 + 0x2Cu);
            ctx.R0 = LibRecomp.ARM7.Loads.Word(0x027F4600u);
            // Copies the R10+0x2C halfword and the low 16 bits of R8 and R11 into the record at
            // +0x2C, +0x2E and +0x30.
            NTRModern.ARM7.Memory.Write16(ctx.R4 + 0x2Cu, (ushort)ctx.R1);
            NTRModern.ARM7.Memory.Write16(ctx.R4 + 0x2Eu, (ushort)ctx.R8);
            NTRModern.ARM7.Memory.Write16(ctx.R4 + 0x30u, (ushort)ctx.R11);
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 0x0u);
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 0x0u);
            // Builds a count as first halfword + second halfword * 256, then keeps its low 16
            // bits. Example: two loads of 0x0012 give 0x12 + 0x1200 = 0x1212; two loads of 0x0100
            // give 0x10100, trimmed to 0x0100.
            ctx.R0 = ctx.R1 + (ctx.R0 << 0x8);
            ctx.R0 = ctx.R0 << 0x10;
            uint tmp27 = ctx.R0 >> 16;
            ctx.N = (int)tmp27 < 0;
            ctx.Z = tmp27 == 0x0u;
            ctx.C = (ctx.R0 & 0x8000u) != 0;
            ctx.R5 = tmp27;
            // A count of zero is raised to 1, so R5 ends between 1 and 0xFFFF; it is passed to
            // FUN_027EB8EC in R0 and to FUN_027EC990 in R1.
            if (ctx.Z) {
                ctx.R5 = 0x1u;
            }
            ctx.R0 = ctx.R5;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R14 = 0x027F430C;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027F430Cu);
            Funcs.FUN_027EB8EC(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027F430Cu)) {
                return;
            }
        j_027f430c:
            NTRModern.ARM7.Scheduler.Cycles += 12;
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R5;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R14 = 0x027F4318;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027F4318u);
            Funcs.FUN_027EC990(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027F4318u)) {
                return;
            }
        j_027f4318:
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // R0 points 0x33 bytes into the record for FUN_027EB898, while R6 is set to +0x34, the
            // address the loop writes halfwords to.
            ctx.R0 = ctx.R4 + 0x33u;
            ctx.R6 = ctx.R4 + 0x34u;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R14 = 0x027F4324;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027F4324u);
            Funcs.FUN_027EB898(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027F4324u)) {
                return;
            }
        j_027f4324:
            NTRModern.ARM7.Scheduler.Cycles += 12;
            // The value returned by FUN_027EB898 becomes the loop bound in R11, and R5 restarts at
            // 0 as the loop counter; control then enters the loop test in FUN_027F433C.
            ctx.R11 = ctx.R0;
            ctx.R5 = 0x0u;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            uint link12 = ctx.R14;
            Funcs.FUN_027F433C(ctx);
            LibRecomp.ARM7.Recomp.TailJump(ctx, link12, return0);
        }

        /// <summary>
        /// Separate entry at 0x027F4280 doing the same work as the j_027f4280 block: it stores 0x35
        /// at the halfword at R5, calls FUN_037F84F4 with R0 and R1 both 2, then tails into
        /// FUN_027F45AC. A pending resume at 0x027F4294 skips straight to the tail call.
        /// </summary>
        public static void static_2_027F4280(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027F4280);
            uint return0 = ctx.R14 & ~1u;
            if (!LibRecomp.ARM7.Recomp.HasPendingResume || !LibRecomp.ARM7.Recomp.TakePendingResume(0x027F4294)) {
                NTRModern.ARM7.Scheduler.Cycles += 34;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027F4280);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027F4280);
                }
                ctx.R0 = 0x2u;
                ctx.R2 = 0x35u;
                ctx.R1 = ctx.R0;
                NTRModern.ARM7.Memory.Write16(ctx.R5, (ushort)ctx.R2);
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x027F4294;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027F4294u);
                Funcs.FUN_037F84F4(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027F4294u)) {
                    return;
                }
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            uint link1 = ctx.R14;
            Funcs.FUN_027F45AC(ctx);
            LibRecomp.ARM7.Recomp.TailJump(ctx, link1, return0);
        }

        /// <summary>
        /// Loop body: calls FUN_027EB904, stores the low 16 bits of its R0 result at R6, advances
        /// R6 and R5 by 2 and returns to the loop test. A pending resume at 0x027F4334 skips the
        /// call and goes straight to the store.
        /// </summary>
        public static void static_2_027F4330(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027F4330);
            if (!LibRecomp.ARM7.Recomp.HasPendingResume || !LibRecomp.ARM7.Recomp.TakePendingResume(0x027F4334)) {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027F4330);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027F4330);
                }
                NTRModern.ARM7.Scheduler.Cycles += 22;
                ctx.R14 = 0x027F4334;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027F4334u);
                Funcs.FUN_027EB904(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027F4334u)) {
                    return;
                }
            }
            NTRModern.ARM7.Scheduler.Cycles += 22;
            // The next address is taken before the store, so R6 moves just past the halfword
            // written; R5 steps by the same 2, so it tracks how far R6 has moved during the loop.
            uint tmp1 = ctx.R6 + 0x2u;
            NTRModern.ARM7.Memory.Write16(ctx.R6, (ushort)ctx.R0);
            ctx.R6 = tmp1;
            ctx.R5 = ctx.R5 + 0x2u;
            // The next pass is a direct call, not a TailJump, so each pass nests one more C# call
            // until the exit path through FUN_027F4348 returns.
            Funcs.FUN_027F433C(ctx);
        }

        /// <summary>
        /// Loop test: R5 is compared unsigned with R11; while R5 is below R11, another pass runs in
        /// static_2_027F4330, otherwise R0 is set to R4 and FUN_027F4348 finishes. Example: R11=5
        /// gives passes at R5=0, 2 and 4, three halfwords, and exits at R5=6; R11=0 exits at once
        /// without writing.
        /// </summary>
        public static void FUN_027F433C(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027F433C);
            uint return0 = ctx.R14 & ~1u;
            NTRModern.ARM7.Scheduler.Cycles += 8;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027F433C);
            // This test is its own block with an event check, so a long loop still reaches
            // HandleEvents once per pass.
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027F433C);
            }
            uint tmp1 = ctx.R5;
            uint tmp2 = ctx.R11;
            uint result1 = tmp1 - tmp2;
            ctx.N = (int)result1 < 0;
            ctx.Z = result1 == 0x0u;
            ctx.C = tmp1 >= tmp2;
            ctx.V = (int)((tmp1 ^ tmp2) & (tmp1 ^ result1)) < 0;
            // C clear means the subtraction borrowed, that is, R5 < R11 unsigned.
            if (!ctx.C) {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                uint link1 = ctx.R14;
                Funcs.static_2_027F4330(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, link1, return0);
                return;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R0 = ctx.R4;
            Funcs.FUN_027F4348(ctx);
        }

        /// <summary>
        /// Loop exit: calls FUN_027F1AEC with R0 set to R4 by the loop test, then tails into
        /// FUN_027F45AC; a pending resume at 0x027F434C skips to that tail call.
        /// </summary>
        public static void FUN_027F4348(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027F4348);
            uint return0 = ctx.R14 & ~1u;
            if (!LibRecomp.ARM7.Recomp.HasPendingResume || !LibRecomp.ARM7.Recomp.TakePendingResume(0x027F434C)) {
                NTRModern.ARM7.Scheduler.Cycles += 4;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027F4348);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027F4348);
                }
                NTRModern.ARM7.Scheduler.Cycles += 22;
                ctx.R14 = 0x027F434C;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027F434Cu);
                Funcs.FUN_027F1AEC(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027F434Cu)) {
                    return;
                }
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            uint link1 = ctx.R14;
            Funcs.FUN_027F45AC(ctx);
            LibRecomp.ARM7.Recomp.TailJump(ctx, link1, return0);
        }
    }
}
