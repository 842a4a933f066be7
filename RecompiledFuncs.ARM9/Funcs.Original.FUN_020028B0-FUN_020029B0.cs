/*
 * Models five guest routines as static methods over a shared RecompContext register file, the
 * memory accessors R and the cycle counter in scheduler S. Each method notes its entry address and
 * charges fetch cycles. It lets HandleEvents run once S.Cycles reaches S.NextEvent, then applies
 * its instructions in order to ctx registers, flags and memory, charging cycles as it goes.
 * FUN_0200297C puts a fixed pointer in R0 and branches to FUN_020028D0, which reads and clears a
 * halfword mask, zeroes one byte per set bit and calls FUN_02004B80. FUN_0200298C and FUN_020029B0
 * copy word blocks from R0 to R1, and each method's final branch checks whether its target is the
 * caller's return address.
 */
using LibRecomp;
using LibRecomp.ARM9;

using R = NTRModern.ARM9.Memory;
using S = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {

        /// <summary>
        /// @ 0x020028B0 (32 bytes) 
        /// </summary>
        public static void FUN_020028B0(RecompContext ctx) {
            Recomp.NoteEntry(0x020028B0u); // Review: function entry
            // The return address with its Thumb bit cleared; the final BX compares its target
            // against this to tell an ordinary return from a jump elsewhere.
            var fnThumb = ctx.R14 & ~1u;
            S.Cycles += CPUTiming.FetchCycles(0x020028A0u, 8, true);
            Recomp.NoteBlock(ctx, 0x020028B0u); // Review: start of basic block
            // Pending scheduler events are serviced here, before any register or memory effect of
            // the body, so they see the state at entry.
            if (S.Cycles >= S.NextEvent) Recomp.HandleEvents(ctx, 0x020028B0u); // Review: event scheduler check
            S.Cycles += CPUTiming.ReadWordCycles(0x020028C0u);
            ctx.R2 = 0x04001000u;
            S.Cycles += CPUTiming.ReadWordCycles(0x020028C4u);
            // MVN of 0x40000000 gives 0xBFFFFFFF, a mask with every bit set except bit 30.
            ctx.R0 = unchecked((uint)-1073741825); // MVN r0, #0x40000000
            // The word loaded here from 0x04001000 is modified and written back to the same
            // address below.
            ctx.R1 = Loads.Word(ctx.R2);
            S.Cycles += CPUTiming.ReadWordCycles(0x020028C8u);
            // Bit 0 of this branch target is set, so the BX below charges Thumb jump timing for
            // it.
            ctx.R3 = 0x02002821u;
            /* @ AND r0, r0, r1 */
            {
                // With R0 = 0xBFFFFFFF, the AND keeps every bit of the loaded word except bit 30;
                // for example 0x40000001 becomes 0x00000001.
                uint t = ctx.R0 & ctx.R1;
                ctx.N = (int)t < 0;
                ctx.Z = t == 0;
                ctx.R0 = t;
            }
            // Completes the read-modify-write: the word at 0x04001000 now has bit 30 clear and its
            // other bits unchanged.
            R.Write32(ctx.R2, ctx.R0);
            S.Cycles += CPUTiming.ReadWordCycles(0x020028CCu);
            // R0 is set last, so it reaches the branch target as its argument.
            ctx.R0 = 0x02113A16u;
            /* @ BX r3 */
            /* flags-format: reg-special */
            S.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            // When the target equals the caller's return address, the body is skipped and only the
            // CPSR Thumb bit is updated from R14.
            if ((ctx.R3 & ~1u) != fnThumb) {
                // Unsigned subtraction folds both bounds into one compare: targets 0x020028B2 to
                // 0x020028CF throw, while lower addresses wrap to huge values and pass. For
                // example 0x020028C0 gives 14 and throws; 0x02002820 wraps and does not.
                if ((ctx.R3 & ~1u) - 0x020028B2u < 30u) throw Recomp.JumpError(nameof(FUN_020028B0), 0x020028BEu,
                    ctx.R3);
                // R14 is saved before IndirectJump runs the target, so TailJump gets the return
                // address as it was at the branch.
                var savedLr28 = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R3);
                Recomp.TailJump(ctx, savedLr28, fnThumb);
            }
            /* @ BX r3 (tail, ARM) */
            /* flags-format: reg-special */
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// @ 0x020028D0 (172 bytes) 
        /// </summary>
        public static void FUN_020028D0(RecompContext ctx) {
            Recomp.NoteEntry(0x020028D0u); // Review: function entry
            var fnThumb = ctx.R14 & ~1u;
            // A pending resume skips the prologue: each resume address is offered to
            // TakePendingResume in turn, and the first one accepted jumps to its label. Every one
            // of these addresses sits just past one of the bit tests or past the call.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020028E2u)) goto L_bl020028e1;
                if (Recomp.TakePendingResume(0x020028EEu)) goto L_bl020028ed;
                if (Recomp.TakePendingResume(0x020028FAu)) goto L_bl020028f9;
                if (Recomp.TakePendingResume(0x02002906u)) goto L_bl02002905;
                if (Recomp.TakePendingResume(0x02002912u)) goto L_bl02002911;
                if (Recomp.TakePendingResume(0x0200291Eu)) goto L_bl0200291d;
                if (Recomp.TakePendingResume(0x0200292Au)) goto L_bl02002929;
                if (Recomp.TakePendingResume(0x02002936u)) goto L_bl02002935;
                if (Recomp.TakePendingResume(0x02002944u)) goto L_bl02002943;
                if (Recomp.TakePendingResume(0x02002950u)) goto L_bl0200294f;
            }
            S.Cycles += CPUTiming.FetchCycles(0x020028C0u, 7, true);
            Recomp.NoteBlock(ctx, 0x020028D0u); // Review: start of basic block
            if (S.Cycles >= S.NextEvent) Recomp.HandleEvents(ctx, 0x020028D0u); // Review: event scheduler check
            // PUSH {r4, lr}: R4 goes to SP-8 and the return address to SP-4, and SP drops by 8.
            // The epilogue pops these two words in the same order.
            var t28 = ctx.R13;
            ctx.R13 -= 8u;
            R.Write32(t28 - 8u, ctx.R4);
            R.Write32(t28 - 4u, ctx.R14);
            S.Cycles -= CPUTiming.SequentialSaving(t28 - 8u, 2, true);
            // R4 holds the mask for the whole body; every bit test below reads it, and it is also
            // the value returned in R0.
            ctx.R4 = Loads.Halfword(ctx.R0);
            ctx.R1 = 0u;
            // The halfword is zeroed right after it is read, so each call consumes the mask. R1 is
            // still zero here, which the first byte store relies on.
            R.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = 1u;
            var t29 = ctx.R0 & ctx.R4;
            // Only Z is updated by this test; N, C and V keep their earlier values.
            ctx.Z = t29 == 0;
            /* @ BEQ #0x20028e2 */
            /* flags-format: eq */
            if (ctx.Z) {
                // A taken branch charges jump cycles, while the fall-through charges sequential
                // fetches for the instructions it runs instead.
                S.Cycles += CPUTiming.JumpCycles(0x020028E2u, true);
            } else {
                S.Cycles += CPUTiming.FetchCycles(0x020028C0u, 1, true) + CPUTiming.FetchCycles(0x020028E0u, 1, true);
                S.Cycles += CPUTiming.ReadWordCycles(0x02002954u);
                ctx.R0 = 0x04000240u;
                // Bit 0 set zeroes the byte at 0x04000240. The later blocks test bits 1 to 8 and
                // zero 0x04000241 to 0x04000246, then 0x04000248 and 0x04000249, so 0x04000247 is
                // never written. For example, mask 0x0005 zeroes only 0x04000240 and 0x04000242.
                R.Write8(ctx.R0, (byte)ctx.R1);
            }
L_bl020028e1:
            S.Cycles += CPUTiming.FetchCycles(0x020028E0u, 3, true);
            ctx.R0 = 2u;
            var t30 = ctx.R0 & ctx.R4;
            ctx.Z = t30 == 0;
            /* @ BEQ #0x20028ee */
            /* flags-format: eq */
            if (ctx.Z) {
                S.Cycles += CPUTiming.JumpCycles(0x020028EEu, true);
            } else {
                S.Cycles += CPUTiming.FetchCycles(0x020028E0u, 3, true);
                S.Cycles += CPUTiming.ReadWordCycles(0x02002958u);
                ctx.R0 = 0x04000241u;
                // R1 is reset to zero in every later block, although no path between the blocks
                // changes it.
                ctx.R1 = 0u;
                R.Write8(ctx.R0, (byte)ctx.R1);
            }
L_bl020028ed:
            S.Cycles += CPUTiming.FetchCycles(0x020028E0u, 3, true);
            ctx.R0 = 4u;
            var t31 = ctx.R0 & ctx.R4;
            ctx.Z = t31 == 0;
            /* @ BEQ #0x20028fa */
            /* flags-format: eq */
            if (ctx.Z) {
                S.Cycles += CPUTiming.JumpCycles(0x020028FAu, true);
            } else {
                S.Cycles += CPUTiming.FetchCycles(0x020028E0u, 3, true);
                S.Cycles += CPUTiming.ReadWordCycles(0x0200295Cu);
                ctx.R0 = 0x04000242u;
                ctx.R1 = 0u;
                R.Write8(ctx.R0, (byte)ctx.R1);
            }
L_bl020028f9:
            S.Cycles += CPUTiming.FetchCycles(0x020028E0u, 3, true);
            ctx.R0 = 8u;
            var t32 = ctx.R0 & ctx.R4;
            ctx.Z = t32 == 0;
            /* @ BEQ #0x2002906 */
            /* flags-format: eq */
            if (ctx.Z) {
                S.Cycles += CPUTiming.JumpCycles(0x02002906u, true);
            } else {
                S.Cycles += CPUTiming.FetchCycles(0x02002900u, 3, true);
                S.Cycles += CPUTiming.ReadWordCycles(0x02002960u);
                ctx.R0 = 0x04000243u;
                ctx.R1 = 0u;
                R.Write8(ctx.R0, (byte)ctx.R1);
            }
L_bl02002905:
            S.Cycles += CPUTiming.FetchCycles(0x02002900u, 3, true);
            ctx.R0 = 16u;
            var t33 = ctx.R0 & ctx.R4;
            ctx.Z = t33 == 0;
            /* @ BEQ #0x2002912 */
            /* flags-format: eq */
            if (ctx.Z) {
                S.Cycles += CPUTiming.JumpCycles(0x02002912u, true);
            } else {
                S.Cycles += CPUTiming.FetchCycles(0x02002900u, 3, true);
                S.Cycles += CPUTiming.ReadWordCycles(0x02002964u);
                ctx.R0 = 0x04000244u;
                ctx.R1 = 0u;
                R.Write8(ctx.R0, (byte)ctx.R1);
            }
L_bl02002911:
            S.Cycles += CPUTiming.FetchCycles(0x02002900u, 3, true);
            ctx.R0 = 32u;
            var t34 = ctx.R0 & ctx.R4;
            ctx.Z = t34 == 0;
            /* @ BEQ #0x200291e */
            /* flags-format: eq */
            if (ctx.Z) {
                S.Cycles += CPUTiming.JumpCycles(0x0200291Eu, true);
            } else {
                S.Cycles += CPUTiming.FetchCycles(0x02002900u, 3, true);
                S.Cycles += CPUTiming.ReadWordCycles(0x02002968u);
                ctx.R0 = 0x04000245u;
                ctx.R1 = 0u;
                R.Write8(ctx.R0, (byte)ctx.R1);
            }
L_bl0200291d:
            S.Cycles += CPUTiming.FetchCycles(0x02002900u, 1, true) + CPUTiming.FetchCycles(0x02002920u, 2, true);
            ctx.R0 = 64u;
            var t35 = ctx.R0 & ctx.R4;
            ctx.Z = t35 == 0;
            /* @ BEQ #0x200292a */
            /* flags-format: eq */
            if (ctx.Z) {
                S.Cycles += CPUTiming.JumpCycles(0x0200292Au, true);
            } else {
                S.Cycles += CPUTiming.FetchCycles(0x02002920u, 3, true);
                S.Cycles += CPUTiming.ReadWordCycles(0x0200296Cu);
                ctx.R0 = 0x04000246u;
                ctx.R1 = 0u;
                R.Write8(ctx.R0, (byte)ctx.R1);
            }
L_bl02002929:
            S.Cycles += CPUTiming.FetchCycles(0x02002920u, 3, true);
            ctx.R0 = 128u;
            var t36 = ctx.R0 & ctx.R4;
            ctx.Z = t36 == 0;
            /* @ BEQ #0x2002936 */
            /* flags-format: eq */
            if (ctx.Z) {
                S.Cycles += CPUTiming.JumpCycles(0x02002936u, true);
            } else {
                S.Cycles += CPUTiming.FetchCycles(0x02002920u, 3, true);
                S.Cycles += CPUTiming.ReadWordCycles(0x02002970u);
                ctx.R0 = 0x04000248u;
                ctx.R1 = 0u;
                R.Write8(ctx.R0, (byte)ctx.R1);
            }
L_bl02002935:
            S.Cycles += CPUTiming.FetchCycles(0x02002920u, 4, true);
            ctx.R0 = 1u;
            // Bit 8 is formed as 1 shifted left by 8, giving 0x100.
            ctx.R0 <<= 8;
            var t37 = ctx.R0 & ctx.R4;
            ctx.Z = t37 == 0;
            /* @ BEQ #0x2002944 */
            /* flags-format: eq */
            if (ctx.Z) {
                S.Cycles += CPUTiming.JumpCycles(0x02002944u, true);
            } else {
                S.Cycles += CPUTiming.FetchCycles(0x02002920u, 1, true) + CPUTiming.FetchCycles(0x02002940u, 2, true);
                S.Cycles += CPUTiming.ReadWordCycles(0x02002974u);
                ctx.R0 = 0x04000249u;
                ctx.R1 = 0u;
                R.Write8(ctx.R0, (byte)ctx.R1);
            }
L_bl02002943:
            S.Cycles += CPUTiming.FetchCycles(0x02002940u, 6, true);
            S.Cycles += CPUTiming.ReadWordCycles(0x02002978u);
            // R1 receives the halfword stored at 0x021139C2 and is passed to FUN_02004B80 as its
            // second argument.
            ctx.R1 = 0x021139C2u;
            /* @ LSLS r0, r4, #0x10 */
            /* flags-format: noflag */
            ctx.R0 = ctx.R4 << 0x10;
            ctx.R1 = Loads.Halfword(ctx.R1);
            /* @ LSRS r0, r0, #0x10 */
            /* flags-format: lsls */
            {
                // Shifting left then right by 16 keeps only the low halfword of R4; since R4 came
                // from a halfword load, R0 ends equal to R4.
                var res = ctx.R0 >> 0x10;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = (ctx.R0 & 0x8000u) != 0;
                ctx.R0 = res;
            }
            S.Cycles += CPUTiming.JumpCycles(0x02004B80u, true);
            // The return address 0x02002951 has bit 0 set, marking a Thumb return to the
            // instruction after the call.
            ctx.R14 = 0x02002951u;
            // The call is bracketed by PushActiveCall and PopActiveCall with the address after the
            // call, the same address used to resume at.
            Recomp.PushActiveCall(0x02002950u);
            Funcs.FUN_02004B80(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume at the point after the call, the
            // method returns at once, leaving R4 and SP unrestored and the return branch not
            // taken.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02002950u)) {
                return;
            }
L_bl0200294f:
            S.Cycles += 1 + CPUTiming.FetchCycles(0x02002940u, 2, true);
            /* @ ADDS r0, r4, #0 */
            /* flags-format: add */
            {
                // ADDS with zero copies R4 into R0 as the return value; C is always cleared
                // because t never wraps below R4, and V is always clear.
                var rhs = 0u;
                var t = ctx.R4 + rhs;
                ctx.N = (int)t < 0;
                ctx.Z = t == 0;
                ctx.C = t < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ t) & (rhs ^ t)) < 0;
                ctx.R0 = t;
            }
            var t38 = ctx.R13;
            // POP {r4, pc}: R4 is restored from SP and the return target from SP+4, matching the
            // order of the prologue's stores.
            ctx.R4 = R.Read32(t38);
            var t39 = R.Read32(t38 + 4u);
            S.Cycles -= CPUTiming.SequentialSaving(t38, 2, false);
            ctx.R13 += 8u;
            S.Cycles += CPUTiming.JumpCycles(t39, (t39 & 1) != 0);
            if ((t39 & ~1u) != fnThumb) {
                uint dtarget;
                var _st39 = t39 & ~1u;
                // The popped target is checked against the in-function labels by splitting the
                // address range in halves before each switch. For example 0x02002913 becomes
                // 0x02002912, which is above 0x02002906 and not above 0x0200291E, so it goes to
                // L_bl02002911.
                if (_st39 <= 0x02002906u) {
                    if (_st39 <= 0x020028EEu) {
                        switch (_st39) {
                            case 0x020028E2u: goto L_bl020028e1;
                            case 0x020028EEu: goto L_bl020028ed;
                        }
                    } else {
                        switch (_st39) {
                            case 0x020028FAu: goto L_bl020028f9;
                            case 0x02002906u: goto L_bl02002905;
                        }
                    }
                } else if (_st39 <= 0x0200291Eu) {
                    switch (_st39) {
                        case 0x02002912u: goto L_bl02002911;
                        case 0x0200291Eu: goto L_bl0200291d;
                    }
                } else {
                    switch (_st39) {
                        case 0x0200292Au: goto L_bl02002929;
                        case 0x02002936u: goto L_bl02002935;
                        case 0x02002944u: goto L_bl02002943;
                    }
                }
                // A target within 0x020028D2 to 0x0200297B that matched no label throws; targets
                // outside that range wrap or exceed 170 and go to IndirectJump.
                if ((t39 & ~1u) - 0x020028D2u < 170u) throw Recomp.JumpError(nameof(FUN_020028D0), 0x02002952u,
                    t39);
                // dtarget takes the value R14 holds after the call returned, captured before
                // IndirectJump runs.
                dtarget = ctx.R14;
                Recomp.IndirectJump(ctx, t39);
                Recomp.TailJump(ctx, dtarget, fnThumb);
            }
            /* @ POP {r4, r15} */
            /* flags-format: noflag */
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((t39 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// @ 0x0200297C (16 bytes) 
        /// </summary>
        public static void FUN_0200297C(RecompContext ctx) {
            Recomp.NoteEntry(0x0200297Cu); // Review: function entry
            var fnThumb = ctx.R14 & ~1u;
            S.Cycles += CPUTiming.FetchCycles(0x02002960u, 2, true) + CPUTiming.FetchCycles(0x02002980u, 1, true);
            Recomp.NoteBlock(ctx, 0x0200297Cu); // Review: start of basic block
            if (S.Cycles >= S.NextEvent) Recomp.HandleEvents(ctx, 0x0200297Cu); // Review: event scheduler check
            S.Cycles += CPUTiming.ReadWordCycles(0x02002984u);
            // R0 gets the fixed pointer 0x02113A00, the address FUN_020028D0 reads its halfword
            // mask from and then clears.
            ctx.R0 = 0x02113A00u;
            S.Cycles += CPUTiming.ReadWordCycles(0x02002988u);
            // 0x020028D1 is FUN_020028D0's address with bit 0 set, so the branch enters it in
            // Thumb state.
            ctx.R3 = 0x020028D1u;
            var t40 = ctx.R3;
            /* @ BX r3 */
            /* flags-format: reg-special */
            S.Cycles += CPUTiming.JumpCycles(t40, (t40 & 1) != 0);
            if ((t40 & ~1u) != fnThumb) {
                // Only targets inside this 16-byte routine, 0x0200297E to 0x0200298B, throw; the
                // usual target goes to IndirectJump.
                if ((t40 & ~1u) - 0x0200297Eu < 14u) throw Recomp.JumpError(nameof(FUN_0200297C), 0x02002980u,
                    t40);
                var dtarget = ctx.R14;
                Recomp.IndirectJump(ctx, t40);
                Recomp.TailJump(ctx, dtarget, fnThumb);
            }
            /* @ BX r3 (tail, ARM) */
            /* flags-format: reg-special */
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// @ 0x0200298C (36 bytes) 
        /// </summary>
        public static void FUN_0200298C(RecompContext ctx) {
            Recomp.NoteEntry(0x0200298Cu); // Review: function entry
            var fnThumb = ctx.R14 & ~1u;
            // Timing for the whole body is charged up front, including four fixed cycles. The
            // fetch calls pass false here, whereas the Thumb routines above pass true.
            S.Cycles += 4 + CPUTiming.FetchCycles(0x02002980u, 5, false) + CPUTiming.FetchCycles(0x020029A0u, 4, false);
            Recomp.NoteBlock(ctx, 0x0200298Cu); // Review: start of basic block
            if (S.Cycles >= S.NextEvent) Recomp.HandleEvents(ctx, 0x0200298Cu); // Review: event scheduler check
            // Four rounds each load three words from R0 and store them at R1, using R2, R3 and R12
            // as scratch; R0 advances by 12 each round and ends 48 past its start.
            var t41 = ctx.R0;
            ctx.R2 = R.Read32(t41);
            ctx.R3 = R.Read32(t41 + 4u);
            ctx.R12 = R.Read32(t41 + 8u);
            // Cycles are taken back after each three-word burst so consecutive accesses are not
            // charged at the full single-access price.
            S.Cycles -= CPUTiming.SequentialSaving(t41, 3, false);
            ctx.R0 += 12u;
            // R1 is not advanced between rounds, so each round writes the same three words at R1,
            // R1+4 and R1+8.
            var t42 = ctx.R1;
            R.Write32(t42, ctx.R2);
            R.Write32(t42 + 4u, ctx.R3);
            R.Write32(t42 + 8u, ctx.R12);
            S.Cycles -= CPUTiming.SequentialSaving(t42, 3, true);
            var t43 = ctx.R0;
            ctx.R2 = R.Read32(t43);
            ctx.R3 = R.Read32(t43 + 4u);
            ctx.R12 = R.Read32(t43 + 8u);
            S.Cycles -= CPUTiming.SequentialSaving(t43, 3, false);
            ctx.R0 += 12u;
            var t44 = ctx.R1;
            R.Write32(t44, ctx.R2);
            R.Write32(t44 + 4u, ctx.R3);
            R.Write32(t44 + 8u, ctx.R12);
            S.Cycles -= CPUTiming.SequentialSaving(t44, 3, true);
            var t45 = ctx.R0;
            ctx.R2 = R.Read32(t45);
            ctx.R3 = R.Read32(t45 + 4u);
            ctx.R12 = R.Read32(t45 + 8u);
            S.Cycles -= CPUTiming.SequentialSaving(t45, 3, false);
            ctx.R0 += 12u;
            var t46 = ctx.R1;
            R.Write32(t46, ctx.R2);
            R.Write32(t46 + 4u, ctx.R3);
            R.Write32(t46 + 8u, ctx.R12);
            S.Cycles -= CPUTiming.SequentialSaving(t46, 3, true);
            var t47 = ctx.R0;
            ctx.R2 = R.Read32(t47);
            ctx.R3 = R.Read32(t47 + 4u);
            ctx.R12 = R.Read32(t47 + 8u);
            S.Cycles -= CPUTiming.SequentialSaving(t47, 3, false);
            ctx.R0 += 12u;
            var t48 = ctx.R1;
            R.Write32(t48, ctx.R2);
            R.Write32(t48 + 4u, ctx.R3);
            R.Write32(t48 + 8u, ctx.R12);
            S.Cycles -= CPUTiming.SequentialSaving(t48, 3, true);
            // The return branch takes R14 unchanged, since this routine makes no call and saves no
            // registers.
            var t49 = ctx.R14;
            /* @ BX r14 */
            /* flags-format: reg-special */
            S.Cycles += CPUTiming.JumpCycles(t49, (t49 & 1) != 0);
            if ((t49 & ~1u) != fnThumb) {
                // Targets from 0x0200298E up to 0x020029AF throw as jumps into the body; anything
                // else other than the caller's return address goes to IndirectJump.
                if ((t49 & ~1u) - 0x0200298Eu < 34u) throw Recomp.JumpError(nameof(FUN_0200298C), 0x020029ACu,
                    t49);
                var dtarget = ctx.R14;
                Recomp.IndirectJump(ctx, t49);
                Recomp.TailJump(ctx, dtarget, fnThumb);
            }
            /* @ BX r14 (tail, ARM) */
            /* flags-format: reg-special */
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// @ 0x020029B0 (28 bytes) 
        /// </summary>
        public static void FUN_020029B0(RecompContext ctx) {
            Recomp.NoteEntry(0x020029B0u); // Review: function entry
            var fnThumb = ctx.R14 & ~1u;
            S.Cycles += 3 + CPUTiming.FetchCycles(0x020029A0u, 4, false) + CPUTiming.FetchCycles(0x020029C0u, 3, false);
            Recomp.NoteBlock(ctx, 0x020029B0u); // Review: start of basic block
            if (S.Cycles >= S.NextEvent) Recomp.HandleEvents(ctx, 0x020029B0u); // Review: event scheduler check
            // R4 to R8 are pushed in ascending order because the copy uses them as scratch; they
            // are popped back from SP in the same layout before returning.
            var t50 = ctx.R13;
            ctx.R13 -= 20u;
            R.Write32(t50 - 20u, ctx.R4);
            R.Write32(t50 - 16u, ctx.R5);
            R.Write32(t50 - 12u, ctx.R6);
            R.Write32(t50 - 8u, ctx.R7);
            R.Write32(t50 - 4u, ctx.R8);
            S.Cycles -= CPUTiming.SequentialSaving(t50 - 20u, 5, true);
            // Each of two rounds loads eight words from R0 and stores them at R1; R0 advances by
            // 32 each round and ends 64 past its start.
            var t51 = ctx.R0;
            ctx.R2 = R.Read32(t51);
            ctx.R3 = R.Read32(t51 + 4u);
            ctx.R4 = R.Read32(t51 + 8u);
            ctx.R5 = R.Read32(t51 + 12u);
            ctx.R6 = R.Read32(t51 + 16u);
            ctx.R7 = R.Read32(t51 + 20u);
            ctx.R8 = R.Read32(t51 + 24u);
            ctx.R12 = R.Read32(t51 + 28u);
            S.Cycles -= CPUTiming.SequentialSaving(t51, 8, false);
            ctx.R0 += 32u;
            // As in FUN_0200298C, R1 is not advanced, so the second round overwrites the same 32
            // bytes the first one wrote.
            var t52 = ctx.R1;
            R.Write32(t52, ctx.R2);
            R.Write32(t52 + 4u, ctx.R3);
            R.Write32(t52 + 8u, ctx.R4);
            R.Write32(t52 + 12u, ctx.R5);
            R.Write32(t52 + 16u, ctx.R6);
            R.Write32(t52 + 20u, ctx.R7);
            R.Write32(t52 + 24u, ctx.R8);
            R.Write32(t52 + 28u, ctx.R12);
            S.Cycles -= CPUTiming.SequentialSaving(t52, 8, true);
            var t53 = ctx.R0;
            ctx.R2 = R.Read32(t53);
            ctx.R3 = R.Read32(t53 + 4u);
            ctx.R4 = R.Read32(t53 + 8u);
            ctx.R5 = R.Read32(t53 + 12u);
            ctx.R6 = R.Read32(t53 + 16u);
            ctx.R7 = R.Read32(t53 + 20u);
            ctx.R8 = R.Read32(t53 + 24u);
            ctx.R12 = R.Read32(t53 + 28u);
            S.Cycles -= CPUTiming.SequentialSaving(t53, 8, false);
            ctx.R0 += 32u;
            var t54 = ctx.R1;
            R.Write32(t54, ctx.R2);
            R.Write32(t54 + 4u, ctx.R3);
            R.Write32(t54 + 8u, ctx.R4);
            R.Write32(t54 + 12u, ctx.R5);
            R.Write32(t54 + 16u, ctx.R6);
            R.Write32(t54 + 20u, ctx.R7);
            R.Write32(t54 + 24u, ctx.R8);
            R.Write32(t54 + 28u, ctx.R12);
            S.Cycles -= CPUTiming.SequentialSaving(t54, 8, true);
            // The restore reads from the lowered SP, where R4 was saved at SP+0 and R8 at SP+16,
            // then raises SP by 20.
            var t55 = ctx.R13;
            ctx.R4 = R.Read32(t55 + 0u);
            ctx.R5 = R.Read32(t55 + 4u);
            ctx.R6 = R.Read32(t55 + 8u);
            ctx.R7 = R.Read32(t55 + 12u);
            ctx.R8 = R.Read32(t55 + 16u);
            S.Cycles -= CPUTiming.SequentialSaving(t55, 5, false);
            ctx.R13 += 20u;
            var t56 = ctx.R14;
            /* @ BX r14 */
            /* flags-format: reg-special */
            S.Cycles += CPUTiming.JumpCycles(t56, (t56 & 1) != 0);
            if ((t56 & ~1u) != fnThumb) {
                // Only targets inside this 28-byte routine, 0x020029B2 to 0x020029CB, throw as
                // jumps into its body.
                if ((t56 & ~1u) - 0x020029B2u < 26u) throw Recomp.JumpError(nameof(FUN_020029B0), 0x020029C8u,
                    t56);
                var dtarget = ctx.R14;
                Recomp.IndirectJump(ctx, t56);
                Recomp.TailJump(ctx, dtarget, fnThumb);
            }
            /* @ BX r14 (tail, ARM) */
            /* flags-format: reg-special */
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
