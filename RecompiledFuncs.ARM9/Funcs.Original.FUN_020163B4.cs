/*
 * Runs a single guest ARM9 routine against the registers held in RecompContext. It saves the
 * argument registers and R3 to R7 plus R14 on the emulated stack and reserves a 104-byte frame.
 * Then, based on signed comparisons of the high word of the R0:R1 argument, it either returns
 * early or builds a result in R0:R1 through a fixed chain of calls that pass values as R0:R1 and
 * R2:R3 pairs, keeping intermediate values in frame slots between calls. Each call can be resumed
 * after through the dispatch at the top, and each of the five exits pops the frame and leaves
 * through the saved return address.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Reads its inputs from ctx.R0 to ctx.R3 and from the first word on the caller's
            /// stack, and leaves its result in ctx.R0:ctx.R1. R4 to R7 and R13 are reloaded from
            /// the stack before each exit. R2, R3 and R14 may come back holding different values.
            /// </summary>
            public static void FUN_020163B4(RecompContext ctx) {
                // Records arrival at the routine's entry address before any resume handling, so it
                // runs on fresh calls and on resumed calls alike.
                Recomp.NoteEntry(0x020163B4u);
                // The caller's return address with bit 0 cleared; for example R14 = 0x02001235
                // gives 0x02001234. Each exit compares its popped target against this to tell an
                // ordinary return from any other jump.
                uint raFlags = ctx.R14 & ~1u;
                // When a resume is pending, these checks try the 67 points, in order, where this
                // body can pick up again. All but 0x02016730 are the instructions just after a
                // call. The first address that TakePendingResume accepts jumps to its label, which
                // skips the prologue, because the frame already exists in emulated memory.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020163D8u)) goto L0;
                    if (Recomp.TakePendingResume(0x020163F0u)) goto L1;
                    if (Recomp.TakePendingResume(0x020163FCu)) goto L2;
                    if (Recomp.TakePendingResume(0x02016406u)) goto L3;
                    if (Recomp.TakePendingResume(0x02016418u)) goto L4;
                    if (Recomp.TakePendingResume(0x02016424u)) goto L5;
                    if (Recomp.TakePendingResume(0x0201642Eu)) goto L6;
                    if (Recomp.TakePendingResume(0x02016448u)) goto L7;
                    if (Recomp.TakePendingResume(0x02016458u)) goto L8;
                    if (Recomp.TakePendingResume(0x0201645Cu)) goto L9;
                    if (Recomp.TakePendingResume(0x02016468u)) goto L10;
                    if (Recomp.TakePendingResume(0x02016478u)) goto L11;
                    if (Recomp.TakePendingResume(0x02016484u)) goto L12;
                    if (Recomp.TakePendingResume(0x02016490u)) goto L13;
                    if (Recomp.TakePendingResume(0x0201649Cu)) goto L14;
                    if (Recomp.TakePendingResume(0x020164A8u)) goto L15;
                    if (Recomp.TakePendingResume(0x020164B6u)) goto L16;
                    if (Recomp.TakePendingResume(0x020164C2u)) goto L17;
                    if (Recomp.TakePendingResume(0x020164CEu)) goto L18;
                    if (Recomp.TakePendingResume(0x020164DAu)) goto L19;
                    if (Recomp.TakePendingResume(0x020164E6u)) goto L20;
                    if (Recomp.TakePendingResume(0x020164F2u)) goto L21;
                    if (Recomp.TakePendingResume(0x020164FEu)) goto L22;
                    if (Recomp.TakePendingResume(0x0201650Au)) goto L23;
                    if (Recomp.TakePendingResume(0x02016516u)) goto L24;
                    if (Recomp.TakePendingResume(0x02016522u)) goto L25;
                    if (Recomp.TakePendingResume(0x02016532u)) goto L26;
                    if (Recomp.TakePendingResume(0x0201653Eu)) goto L27;
                    if (Recomp.TakePendingResume(0x0201654Au)) goto L28;
                    if (Recomp.TakePendingResume(0x02016556u)) goto L29;
                    if (Recomp.TakePendingResume(0x02016562u)) goto L30;
                    if (Recomp.TakePendingResume(0x0201656Eu)) goto L31;
                    if (Recomp.TakePendingResume(0x0201657Au)) goto L32;
                    if (Recomp.TakePendingResume(0x02016586u)) goto L33;
                    if (Recomp.TakePendingResume(0x02016592u)) goto L34;
                    if (Recomp.TakePendingResume(0x0201659Eu)) goto L35;
                    if (Recomp.TakePendingResume(0x020165AAu)) goto L36;
                    if (Recomp.TakePendingResume(0x020165BAu)) goto L37;
                    if (Recomp.TakePendingResume(0x020165CAu)) goto L38;
                    if (Recomp.TakePendingResume(0x020165D6u)) goto L39;
                    if (Recomp.TakePendingResume(0x020165E2u)) goto L40;
                    if (Recomp.TakePendingResume(0x020165EEu)) goto L41;
                    if (Recomp.TakePendingResume(0x020165FAu)) goto L42;
                    if (Recomp.TakePendingResume(0x0201660Au)) goto L43;
                    if (Recomp.TakePendingResume(0x02016616u)) goto L44;
                    if (Recomp.TakePendingResume(0x02016626u)) goto L45;
                    if (Recomp.TakePendingResume(0x02016638u)) goto L46;
                    if (Recomp.TakePendingResume(0x0201664Cu)) goto L47;
                    if (Recomp.TakePendingResume(0x0201665Cu)) goto L48;
                    if (Recomp.TakePendingResume(0x0201666Cu)) goto L49;
                    if (Recomp.TakePendingResume(0x02016678u)) goto L50;
                    if (Recomp.TakePendingResume(0x02016680u)) goto L51;
                    if (Recomp.TakePendingResume(0x0201668Cu)) goto L52;
                    if (Recomp.TakePendingResume(0x0201669Au)) goto L53;
                    if (Recomp.TakePendingResume(0x020166A6u)) goto L54;
                    if (Recomp.TakePendingResume(0x020166B2u)) goto L55;
                    if (Recomp.TakePendingResume(0x020166BCu)) goto L56;
                    if (Recomp.TakePendingResume(0x020166D0u)) goto L57;
                    if (Recomp.TakePendingResume(0x020166DCu)) goto L58;
                    if (Recomp.TakePendingResume(0x020166ECu)) goto L59;
                    if (Recomp.TakePendingResume(0x020166FEu)) goto L60;
                    // 0x02016730 is the only resume point that is not a call return; the
                    // fall-through path at L60 branches to it, and the indirect exits can also
                    // reach it.
                    if (Recomp.TakePendingResume(0x02016730u)) goto L61;
                    if (Recomp.TakePendingResume(0x02016736u)) goto L62;
                    if (Recomp.TakePendingResume(0x02016746u)) goto L63;
                    if (Recomp.TakePendingResume(0x02016752u)) goto L64;
                    if (Recomp.TakePendingResume(0x0201675Eu)) goto L65;
                    if (Recomp.TakePendingResume(0x0201676Au)) goto L66;
                }
                // Adds the entry block's fetch cost, made of two address runs, to Cycles before
                // any work is done. If Cycles has reached NextEvent, pending events are serviced
                // first, with this entry address passed as the location.
                Cycles += FetchCycles(0x020163A0u, 6, true) + FetchCycles(0x020163C0u, 8, true);
                Recomp.NoteBlock(ctx, 0x020163B4u);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020163B4u);
                // First push: stores R0 to R3 in ascending order just below the incoming R13 and
                // lowers R13 by 16. From the final frame these words sit at +128, +132, +136 and
                // +140.
                uint r13 = ctx.R13; uint r13L1 = r13 - 16u;
                Write32(r13L1 + 0, ctx.R0);
                Write32(r13L1 + 4, ctx.R1);
                Write32(r13L1 + 8, ctx.R2);
                Write32(r13L1 + 12, ctx.R3);
                // Four consecutive stores are credited back through SequentialSaving, so the net
                // cost is lower than for four separate writes.
                Cycles -= SequentialSaving(r13L1, 4, true);
                ctx.R13 = r13 - 16u;
                // Second push: stores R3 to R7 and R14 as six words below the first push and
                // lowers R13 by 24 more. The order matters, because each exit pops five words into
                // R3 to R7 and then takes the sixth word as its jump target.
                uint r13L2 = ctx.R13; uint r13L3 = r13L2 - 24u;
                Write32(r13L3 + 0, ctx.R3);
                Write32(r13L3 + 4, ctx.R4);
                Write32(r13L3 + 8, ctx.R5);
                Write32(r13L3 + 12, ctx.R6);
                Write32(r13L3 + 16, ctx.R7);
                Write32(r13L3 + 20, ctx.R14);
                Cycles -= SequentialSaving(r13L3, 6, true);
                ctx.R13 = r13L2 - 24u;
                // Reserves the 104-byte local frame. From here on, +0 to +103 are locals, +104 to
                // +127 hold the second push, +128 to +143 the saved arguments, and +144 is the
                // caller's first stack word. The total drop is 16 + 24 + 104 = 144 bytes.
                ctx.R13 -= 104u;
                // Reloads the saved R1, which is the high word of the incoming R0:R1 pair. Later
                // comments call the pair at +128/+132 x; the code overwrites x before the
                // polynomial stage on some paths.
                ctx.R0 = Word(ctx.R13 + 132u);
                // ReadWordCycles charges the literal load at 0x02016708, while the constant itself
                // is written directly into R1 on the next line. The same pattern is used for every
                // constant below.
                Cycles += ReadWordCycles(0x02016708u);
                ctx.R1 = 0x7FFFFFFFu;
                // Keeps two copies of the high word: the raw value at +48 for sign tests and,
                // after the AND, a copy with bit 31 cleared at +52 for magnitude comparisons
                // against fixed thresholds.
                Write32(ctx.R13 + 48, ctx.R0);
                ctx.R0 &= ctx.R1;
                Cycles += ReadWordCycles(0x0201670Cu);
                ctx.R1 = 0x3E300000u;
                // The incoming R2:R3 pair goes to +0/+4, where later steps read it and can replace
                // it.
                Write32(ctx.R13 + 0, ctx.R2);
                Write32(ctx.R13 + 4, ctx.R3);
                // R7 gets the caller's first stack argument at +144. It serves as a selector: it
                // is compared with 1 at L3 and L56 and is passed to FUN_02017D20 at L45.
                ctx.R7 = Word(ctx.R13 + 144u);
                Write32(ctx.R13 + 52, ctx.R0);
                { uint vL0 = ctx.R0, vR0 = ctx.R1, vD0 = vL0 - vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vL0 >= vR0; ctx.V = (int)((vL0 ^ vR0) & (vL0 ^ vD0)) < 0; }
                // A signed greater-or-equal test (N equal to V) on the masked high word minus
                // 0x3E300000. For example, 0x3E300000 gives a difference of 0 with N = V = 0 and
                // branches to L6, while 0x00100000 gives N = 1, V = 0 and falls through to the
                // call.
                if (ctx.N == ctx.V) { Cycles += JumpCycles(0x0201642Eu, true); goto L6; }
                Cycles += FetchCycles(0x020163C0u, 4, true);
                // Passes x as R0:R1 to FUN_02018A0C. Only R0 of its result is examined afterwards.
                ctx.R0 = Word(ctx.R13 + 128u);
                ctx.R1 = Word(ctx.R13 + 132u);
                Cycles += JumpCycles(0x02018A0Cu, false);
                // Sets R14 to the return point with bit 0 set and records the call site on the
                // active-call stack, which PopActiveCall removes once the callee returns. Every
                // call below follows this same bracket.
                ctx.R14 = 0x020163D9u; Recomp.PushActiveCall(0x020163D8u);
                Funcs.FUN_02018A0C(ctx);
                Recomp.PopActiveCall();
                // If the callee left an unwind in progress, the body continues only when
                // TryResumeAt accepts this return address; otherwise it returns at once with the
                // frame still on the emulated stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020163D8u)) return;
                // Resume point after FUN_02018A0C, also reached by normal fall-through.
                L0: ;
                Cycles += FetchCycles(0x020163C0u, 2, true);
                uint r0 = ctx.R0;
                ctx.Z = r0 == 0u;
                // Any nonzero R0 from FUN_02018A0C sends control to the same L6 path as a large
                // masked high word.
                if (!ctx.Z) { Cycles += JumpCycles(0x0201642Eu, true); goto L6; }
                Cycles += FetchCycles(0x020163C0u, 2, true) + FetchCycles(0x020163E0u, 4, true);
                ctx.R1 = Word(ctx.R13 + 128u);
                ctx.R0 = Word(ctx.R13 + 52u);
                { uint vL0 = ctx.R7, vR0 = 0x00000001u, vD0 = vL0 + vR0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R2 = vD0; }
                // Combines the low word of x, the masked high word and R7 + 1 with OR. The whole
                // value is zero only when all three are zero, for example low = 0, masked high = 0
                // and R7 = 0xFFFFFFFF, since adding 1 to 0xFFFFFFFF wraps to 0. Z comes from the
                // ORRS, because the add above does not update N or Z.
                ctx.R0 |= ctx.R1;
                { uint vL0 = ctx.R0, vR0 = ctx.R2, vD0 = vL0 | vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.R0 = vD0; }
                // A nonzero combination goes to L3. Only the all-zero case falls through to
                // FUN_02016CE0.
                if (!ctx.Z) { Cycles += JumpCycles(0x02016406u, true); goto L3; }
                Cycles += FetchCycles(0x020163E0u, 4, true);
                // Calls FUN_02016CE0 with x in R0:R1.
                ctx.R0 = Word(ctx.R13 + 128u);
                ctx.R1 = Word(ctx.R13 + 132u);
                Cycles += JumpCycles(0x02016CE0u, true);
                ctx.R14 = 0x020163F1u; Recomp.PushActiveCall(0x020163F0u);
                Funcs.FUN_02016CE0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020163F0u)) return;
                L1: ;
                Cycles += FetchCycles(0x020163E0u, 6, true);
                // Moves the FUN_02016CE0 result into R2:R3 and loads R0:R1 with the constant pair
                // 0x00000000:0x3FF00000 for FUN_020197C8. The result of FUN_020197C8 is then
                // returned unchanged by the exit at L2.
                ctx.R3 = ctx.R1;
                { uint vL0 = ctx.R0, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R2 = vD0; }
                Cycles += ReadWordCycles(0x02016710u);
                ctx.R1 = 0x3FF00000u;
                { uint vD0 = 0x00000000u; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.R0 = vD0; }
                Cycles += JumpCycles(0x020197C8u, false);
                ctx.R14 = 0x020163FDu; Recomp.PushActiveCall(0x020163FCu);
                Funcs.FUN_020197C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020163FCu)) return;
                L2: ;
                // First of the five identical exits. It charges two extra cycles plus fetches,
                // then releases the 104-byte frame.
                Cycles += 2 + FetchCycles(0x020163E0u, 2, true) + FetchCycles(0x02016400u, 3, true);
                ctx.R13 += 104u;
                uint r13L4 = ctx.R13; uint r13L5 = r13L4;
                ctx.R3 = Read32(r13L5 + 0);
                ctx.R4 = Read32(r13L5 + 4);
                ctx.R5 = Read32(r13L5 + 8);
                ctx.R6 = Read32(r13L5 + 12);
                ctx.R7 = Read32(r13L5 + 16);
                Cycles -= SequentialSaving(r13L5, 5, false);
                ctx.R13 = r13L4 + 20u;
                uint r13L6 = ctx.R13; uint r13L7 = r13L6;
                ctx.R3 = Read32(r13L7 + 0);
                ctx.R13 = r13L6 + 4u;
                // Drops the 16 bytes of saved arguments without reloading them. After 104 + 20 + 4
                // + 16 = 144 bytes, R13 is back at its entry value.
                ctx.R13 += 16u;
                // The jump target keeps its bit 0, which selects the instruction set through the
                // CPSR write at the end of the exit.
                uint target9 = ctx.R3;
                Cycles += JumpCycles(target9, (target9 & 1u) != 0u);
                // If the target equals raFlags, this is an ordinary return to the caller: only the
                // CPSR update and return run. Any other target goes through the dispatch below.
                if ((target9 & ~1u) != raFlags) {
                // Targets that land on known labels inside this body continue here without leaving
                // the method. The same eight labels appear in every exit.
                switch (target9 & ~1u) {
                case 0x02016406u: goto L3;
                case 0x02016418u: goto L4;
                case 0x0201642Eu: goto L6;
                case 0x0201645Cu: goto L9;
                case 0x02016490u: goto L13;
                case 0x020166BCu: goto L56;
                case 0x02016730u: goto L61;
                case 0x0201676Au: goto L66;
                }
                // The subtraction is unsigned. For example 0x02016500 gives 0x14A, which is below
                // 0x3BE, so it throws, while an address below 0x020163B6 wraps to a large value
                // and falls to IndirectJump. Any target in 0x020163B6 to 0x02016773 that is not
                // one of the eight labels is therefore an error.
                if ((target9 & ~1u) - 0x020163B6u < 0x3BEu) throw Recomp.JumpError("FUN_020163B4", 0x02016404u, target9);
                // Transfers to the outside target, with the current R14 and raFlags given to
                // TailJump, and then applies the CPSR update before returning.
                uint tmpLR11 = ctx.R14; Recomp.IndirectJump(ctx, target9); Recomp.TailJump(ctx, tmpLR11, raFlags);
                } ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target9 & 1u) << 5), 0x000000FF); return;
                // Reached when the low word of x, the masked high word or R7 + 1 is nonzero.
                L3: ;
                Cycles += FetchCycles(0x02016400u, 2, true);
                uint r7 = ctx.R7;
                { uint vL0 = r7, vR0 = 0x00000001u, vD0 = vL0 - vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vL0 >= vR0; ctx.V = (int)((vL0 ^ vR0) & (vL0 ^ vD0)) < 0; }
                // Compares R7 with 1. Any other value, for example 0 or 2, branches to L4.
                if (!ctx.Z) { Cycles += JumpCycles(0x02016418u, true); goto L4; }
                Cycles += 2 + FetchCycles(0x02016400u, 7, true);
                // With R7 equal to 1, x at +128/+132 is returned as it is in R0:R1 through the
                // second exit.
                ctx.R0 = Word(ctx.R13 + 128u);
                ctx.R1 = Word(ctx.R13 + 132u);
                ctx.R13 += 104u;
                uint r13L8 = ctx.R13; uint r13L9 = r13L8;
                ctx.R3 = Read32(r13L9 + 0);
                ctx.R4 = Read32(r13L9 + 4);
                ctx.R5 = Read32(r13L9 + 8);
                ctx.R6 = Read32(r13L9 + 12);
                ctx.R7 = Read32(r13L9 + 16);
                Cycles -= SequentialSaving(r13L9, 5, false);
                ctx.R13 = r13L8 + 20u;
                uint r13L10 = ctx.R13; uint r13L11 = r13L10;
                ctx.R3 = Read32(r13L11 + 0);
                ctx.R13 = r13L10 + 4u;
                ctx.R13 += 16u;
                uint target10 = ctx.R3;
                Cycles += JumpCycles(target10, (target10 & 1u) != 0u);
                if ((target10 & ~1u) != raFlags) {
                switch (target10 & ~1u) {
                case 0x02016406u: goto L3;
                case 0x02016418u: goto L4;
                case 0x0201642Eu: goto L6;
                case 0x0201645Cu: goto L9;
                case 0x02016490u: goto L13;
                case 0x020166BCu: goto L56;
                case 0x02016730u: goto L61;
                case 0x0201676Au: goto L66;
                }
                if ((target10 & ~1u) - 0x020163B6u < 0x3BEu) throw Recomp.JumpError("FUN_020163B4", 0x02016416u, target10);
                uint tmpLR13 = ctx.R14; Recomp.IndirectJump(ctx, target10); Recomp.TailJump(ctx, tmpLR13, raFlags);
                } ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target10 & 1u) << 5), 0x000000FF); return;
                // Passes the constant pair 0x00000000:0xBFF00000 in R0:R1 and x in R2:R3 to
                // FUN_020197C8, then returns its result unchanged.
                L4: ;
                Cycles += FetchCycles(0x02016400u, 4, true) + FetchCycles(0x02016420u, 2, true);
                Cycles += ReadWordCycles(0x02016714u);
                ctx.R1 = 0xBFF00000u;
                ctx.R2 = Word(ctx.R13 + 128u);
                ctx.R3 = Word(ctx.R13 + 132u);
                { uint vD0 = 0x00000000u; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.R0 = vD0; }
                Cycles += JumpCycles(0x020197C8u, false);
                ctx.R14 = 0x02016425u; Recomp.PushActiveCall(0x02016424u);
                Funcs.FUN_020197C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016424u)) return;
                // Third exit, returning the FUN_020197C8 result from L4.
                L5: ;
                Cycles += 2 + FetchCycles(0x02016420u, 5, true);
                ctx.R13 += 104u;
                uint r13L12 = ctx.R13; uint r13L13 = r13L12;
                ctx.R3 = Read32(r13L13 + 0);
                ctx.R4 = Read32(r13L13 + 4);
                ctx.R5 = Read32(r13L13 + 8);
                ctx.R6 = Read32(r13L13 + 12);
                ctx.R7 = Read32(r13L13 + 16);
                Cycles -= SequentialSaving(r13L13, 5, false);
                ctx.R13 = r13L12 + 20u;
                uint r13L14 = ctx.R13; uint r13L15 = r13L14;
                ctx.R3 = Read32(r13L15 + 0);
                ctx.R13 = r13L14 + 4u;
                ctx.R13 += 16u;
                uint target11 = ctx.R3;
                Cycles += JumpCycles(target11, (target11 & 1u) != 0u);
                if ((target11 & ~1u) != raFlags) {
                switch (target11 & ~1u) {
                case 0x02016406u: goto L3;
                case 0x02016418u: goto L4;
                case 0x0201642Eu: goto L6;
                case 0x0201645Cu: goto L9;
                case 0x02016490u: goto L13;
                case 0x020166BCu: goto L56;
                case 0x02016730u: goto L61;
                case 0x0201676Au: goto L66;
                }
                if ((target11 & ~1u) - 0x020163B6u < 0x3BEu) throw Recomp.JumpError("FUN_020163B4", 0x0201642Cu, target11);
                uint tmpLR15 = ctx.R14; Recomp.IndirectJump(ctx, target11); Recomp.TailJump(ctx, tmpLR15, raFlags);
                } ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target11 & 1u) << 5), 0x000000FF); return;
                // Reached when the masked high word is at least 0x3E300000 or FUN_02018A0C
                // returned nonzero.
                L6: ;
                Cycles += FetchCycles(0x02016420u, 4, true);
                Cycles += ReadWordCycles(0x02016718u);
                ctx.R1 = 0x3FE59428u;
                ctx.R0 = Word(ctx.R13 + 52u);
                { uint vL0 = ctx.R0, vR0 = ctx.R1, vD0 = vL0 - vR0; ctx.N = (int)vD0 < 0; ctx.V = (int)((vL0 ^ vR0) & (vL0 ^ vD0)) < 0; }
                if (ctx.N != ctx.V) { Cycles += JumpCycles(0x02016490u, true); goto L13; }
                Cycles += FetchCycles(0x02016420u, 3, true);
                ctx.R0 = Word(ctx.R13 + 48u);
                { uint vL0 = ctx.R0, vR0 = 0x00000000u, vD0 = vL0 - vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vL0 >= vR0; ctx.V = (int)((vL0 ^ vR0) & (vL0 ^ vD0)) < 0; }
                if (ctx.N == ctx.V) { Cycles += JumpCycles(0x0201645Cu, true); goto L9; }
                Cycles += FetchCycles(0x02016420u, 2, true) + FetchCycles(0x02016440u, 4, true);
                // Calls FUN_02017504 with R0:R1 = 0:0 and x in R2:R3, then replaces x at +128/+132
                // with the result.
                ctx.R2 = Word(ctx.R13 + 128u);
                ctx.R3 = Word(ctx.R13 + 132u);
                ctx.R0 = 0x00000000u;
                { uint vD0 = 0x00000000u; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.R1 = vD0; }
                Cycles += JumpCycles(0x02017504u, false);
                ctx.R14 = 0x02016449u; Recomp.PushActiveCall(0x02016448u);
                Funcs.FUN_02017504(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016448u)) return;
                L7: ;
                Cycles += FetchCycles(0x02016440u, 8, true);
                Write32(ctx.R13 + 128, ctx.R0); Write32(ctx.R13 + 132, ctx.R1);
                // Repeats the same call with 0:0 and the pair at +0/+4, replacing that pair too.
                // The order does not matter, since each call reads only its own pair.
                ctx.R2 = Word(ctx.R13 + 0u);
                ctx.R3 = Word(ctx.R13 + 4u);
                ctx.R0 = 0x00000000u;
                { uint vD0 = 0x00000000u; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.R1 = vD0; }
                Cycles += JumpCycles(0x02017504u, false);
                ctx.R14 = 0x02016459u; Recomp.PushActiveCall(0x02016458u);
                Funcs.FUN_02017504(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016458u)) return;
                L8: ;
                Cycles += FetchCycles(0x02016440u, 2, true);
                Write32(ctx.R13 + 0, ctx.R0); Write32(ctx.R13 + 4, ctx.R1);
                // Both paths through L6 meet here with x and the +0/+4 pair in their final form
                // for this step.
                L9: ;
                Cycles += FetchCycles(0x02016440u, 2, true) + FetchCycles(0x02016460u, 4, true);
                Cycles += ReadWordCycles(0x0201671Cu);
                // FUN_02017504 receives the constant pair 0x54442D18:0x3FE921FB in R0:R1 and x in
                // R2:R3; its result is saved at +96/+100.
                ctx.R0 = 0x54442D18u;
                Cycles += ReadWordCycles(0x02016720u);
                ctx.R1 = 0x3FE921FBu;
                ctx.R2 = Word(ctx.R13 + 128u);
                ctx.R3 = Word(ctx.R13 + 132u);
                Cycles += JumpCycles(0x02017504u, false);
                ctx.R14 = 0x02016469u; Recomp.PushActiveCall(0x02016468u);
                Funcs.FUN_02017504(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016468u)) return;
                L10: ;
                Cycles += FetchCycles(0x02016460u, 8, true);
                Write32(ctx.R13 + 96, ctx.R0); Write32(ctx.R13 + 100, ctx.R1);
                Cycles += ReadWordCycles(0x02016724u);
                // A second constant pair, 0x33145C07:0x3C81A626, is combined with the +0/+4 pair
                // through FUN_02017504.
                ctx.R0 = 0x33145C07u;
                Cycles += ReadWordCycles(0x02016728u);
                ctx.R1 = 0x3C81A626u;
                ctx.R2 = Word(ctx.R13 + 0u);
                ctx.R3 = Word(ctx.R13 + 4u);
                Cycles += JumpCycles(0x02017504u, false);
                ctx.R14 = 0x02016479u; Recomp.PushActiveCall(0x02016478u);
                Funcs.FUN_02017504(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016478u)) return;
                L11: ;
                Cycles += FetchCycles(0x02016460u, 4, true) + FetchCycles(0x02016480u, 2, true);
                // That result becomes R2:R3 and the +96/+100 value becomes R0:R1 for FUN_020171D4.
                ctx.R2 = ctx.R0;
                { uint vL0 = ctx.R1, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R3 = vD0; }
                ctx.R0 = Word(ctx.R13 + 96u);
                ctx.R1 = Word(ctx.R13 + 100u);
                Cycles += JumpCycles(0x020171D4u, false);
                ctx.R14 = 0x02016485u; Recomp.PushActiveCall(0x02016484u);
                Funcs.FUN_020171D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016484u)) return;
                L12: ;
                Cycles += FetchCycles(0x02016480u, 6, true);
                // The FUN_020171D4 result replaces x at +128/+132, and both words of the +0/+4
                // pair are set to zero before falling into L13.
                Write32(ctx.R13 + 128, ctx.R0);
                ctx.R0 = 0x00000000u;
                Write32(ctx.R13 + 0, ctx.R0);
                ctx.R0 = 0x00000000u;
                Write32(ctx.R13 + 132, ctx.R1);
                Write32(ctx.R13 + 4, ctx.R0);
                // The polynomial stage. It starts from x at +128/+132 and from the +0/+4 pair,
                // whichever path led here.
                L13: ;
                Cycles += FetchCycles(0x02016480u, 6, true);
                ctx.R0 = Word(ctx.R13 + 128u);
                ctx.R1 = Word(ctx.R13 + 132u);
                // Calls FUN_020178B8 with x in both R0:R1 and R2:R3.
                ctx.R2 = ctx.R0;
                { uint vL0 = ctx.R1, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R3 = vD0; }
                Cycles += JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x0201649Du; Recomp.PushActiveCall(0x0201649Cu);
                Funcs.FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201649Cu)) return;
                L14: ;
                Cycles += FetchCycles(0x02016480u, 2, true) + FetchCycles(0x020164A0u, 4, true);
                ctx.R2 = ctx.R0;
                { uint vL0 = ctx.R1, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R3 = vD0; }
                // The first result, called z below, is saved at +96/+100 and passed as both
                // operands to FUN_020178B8 again.
                Write32(ctx.R13 + 96, ctx.R0); Write32(ctx.R13 + 100, ctx.R1);
                Cycles += JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x020164A9u; Recomp.PushActiveCall(0x020164A8u);
                Funcs.FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020164A8u)) return;
                L15: ;
                Cycles += FetchCycles(0x020164A0u, 7, true);
                Cycles += ReadWordCycles(0x0201672Cu);
                // R4 holds a fixed table address for the rest of the stage, and table words are
                // read at 8-byte-aligned offsets from it. The second FUN_020178B8 result, called
                // w, is kept in R6 (low word) and R5 (high word) so it can be reused in each step.
                ctx.R4 = 0x020E2854u;
                ctx.R6 = ctx.R0;
                // The first chain pairs w with the table pair at +88 through FUN_020178B8.
                ctx.R2 = Word(ctx.R4 + 88u);
                ctx.R3 = Word(ctx.R4 + 92u);
                { uint vL0 = ctx.R1, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R5 = vD0; }
                Cycles += JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x020164B7u; Recomp.PushActiveCall(0x020164B6u);
                Funcs.FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020164B6u)) return;
                L16: ;
                Cycles += FetchCycles(0x020164A0u, 5, true) + FetchCycles(0x020164C0u, 1, true);
                ctx.R2 = ctx.R0;
                { uint vL0 = ctx.R1, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R3 = vD0; }
                // The chain alternates FUN_020171D4 with a table pair in R0:R1 and FUN_020178B8
                // with w in R0:R1. The table offset steps down by 16 each time: 72, 56, 40, 24 and
                // finally 8.
                ctx.R0 = Word(ctx.R4 + 72u);
                ctx.R1 = Word(ctx.R4 + 76u);
                Cycles += JumpCycles(0x020171D4u, false);
                ctx.R14 = 0x020164C3u; Recomp.PushActiveCall(0x020164C2u);
                Funcs.FUN_020171D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020164C2u)) return;
                L17: ;
                Cycles += FetchCycles(0x020164C0u, 6, true);
                ctx.R2 = ctx.R0;
                ctx.R3 = ctx.R1;
                // Rebuilds R0:R1 from w in R6:R5 and places the previous result in R2:R3. Each
                // move-with-flags here adds zero, which always leaves C and V clear.
                ctx.R0 = ctx.R6;
                { uint vL0 = ctx.R5, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R1 = vD0; }
                Cycles += JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x020164CFu; Recomp.PushActiveCall(0x020164CEu);
                Funcs.FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020164CEu)) return;
                L18: ;
                Cycles += FetchCycles(0x020164C0u, 6, true);
                ctx.R2 = ctx.R0;
                { uint vL0 = ctx.R1, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R3 = vD0; }
                ctx.R0 = Word(ctx.R4 + 56u);
                ctx.R1 = Word(ctx.R4 + 60u);
                Cycles += JumpCycles(0x020171D4u, false);
                ctx.R14 = 0x020164DBu; Recomp.PushActiveCall(0x020164DAu);
                Funcs.FUN_020171D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020164DAu)) return;
                L19: ;
                Cycles += FetchCycles(0x020164C0u, 3, true) + FetchCycles(0x020164E0u, 3, true);
                ctx.R2 = ctx.R0;
                ctx.R3 = ctx.R1;
                ctx.R0 = ctx.R6;
                { uint vL0 = ctx.R5, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R1 = vD0; }
                Cycles += JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x020164E7u; Recomp.PushActiveCall(0x020164E6u);
                Funcs.FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020164E6u)) return;
                L20: ;
                Cycles += FetchCycles(0x020164E0u, 6, true);
                ctx.R2 = ctx.R0;
                { uint vL0 = ctx.R1, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R3 = vD0; }
                ctx.R0 = Word(ctx.R4 + 40u);
                ctx.R1 = Word(ctx.R4 + 44u);
                Cycles += JumpCycles(0x020171D4u, false);
                ctx.R14 = 0x020164F3u; Recomp.PushActiveCall(0x020164F2u);
                Funcs.FUN_020171D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020164F2u)) return;
                L21: ;
                Cycles += FetchCycles(0x020164E0u, 6, true);
                ctx.R2 = ctx.R0;
                ctx.R3 = ctx.R1;
                ctx.R0 = ctx.R6;
                { uint vL0 = ctx.R5, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R1 = vD0; }
                Cycles += JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x020164FFu; Recomp.PushActiveCall(0x020164FEu);
                Funcs.FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020164FEu)) return;
                L22: ;
                Cycles += FetchCycles(0x020164E0u, 1, true) + FetchCycles(0x02016500u, 5, true);
                ctx.R2 = ctx.R0;
                { uint vL0 = ctx.R1, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R3 = vD0; }
                ctx.R0 = Word(ctx.R4 + 24u);
                ctx.R1 = Word(ctx.R4 + 28u);
                Cycles += JumpCycles(0x020171D4u, false);
                ctx.R14 = 0x0201650Bu; Recomp.PushActiveCall(0x0201650Au);
                Funcs.FUN_020171D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201650Au)) return;
                L23: ;
                Cycles += FetchCycles(0x02016500u, 6, true);
                ctx.R2 = ctx.R0;
                ctx.R3 = ctx.R1;
                ctx.R0 = ctx.R6;
                { uint vL0 = ctx.R5, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R1 = vD0; }
                Cycles += JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x02016517u; Recomp.PushActiveCall(0x02016516u);
                Funcs.FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016516u)) return;
                L24: ;
                Cycles += FetchCycles(0x02016500u, 5, true) + FetchCycles(0x02016520u, 1, true);
                ctx.R2 = ctx.R0;
                { uint vL0 = ctx.R1, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R3 = vD0; }
                ctx.R0 = Word(ctx.R4 + 8u);
                ctx.R1 = Word(ctx.R4 + 12u);
                Cycles += JumpCycles(0x020171D4u, false);
                ctx.R14 = 0x02016523u; Recomp.PushActiveCall(0x02016522u);
                Funcs.FUN_020171D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016522u)) return;
                L25: ;
                Cycles += FetchCycles(0x02016520u, 8, true);
                // The result of the first chain is stored split: low word at +56, high word at
                // +44. Later reads must use the same two slots.
                Write32(ctx.R13 + 56, ctx.R0); Write32(ctx.R13 + 44, ctx.R1);
                // The second chain starts by pairing w with the table pair at +96 and follows the
                // same alternation at offsets 80, 64, 48, 32 and 16.
                ctx.R2 = Word(ctx.R4 + 96u);
                ctx.R3 = Word(ctx.R4 + 100u);
                ctx.R0 = ctx.R6;
                { uint vL0 = ctx.R5, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R1 = vD0; }
                Cycles += JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x02016533u; Recomp.PushActiveCall(0x02016532u);
                Funcs.FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016532u)) return;
                L26: ;
                Cycles += FetchCycles(0x02016520u, 6, true);
                ctx.R2 = ctx.R0;
                { uint vL0 = ctx.R1, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R3 = vD0; }
                ctx.R0 = Word(ctx.R4 + 80u);
                ctx.R1 = Word(ctx.R4 + 84u);
                Cycles += JumpCycles(0x020171D4u, false);
                ctx.R14 = 0x0201653Fu; Recomp.PushActiveCall(0x0201653Eu);
                Funcs.FUN_020171D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201653Eu)) return;
                L27: ;
                Cycles += FetchCycles(0x02016520u, 1, true) + FetchCycles(0x02016540u, 5, true);
                ctx.R2 = ctx.R0;
                ctx.R3 = ctx.R1;
                ctx.R0 = ctx.R6;
                { uint vL0 = ctx.R5, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R1 = vD0; }
                Cycles += JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x0201654Bu; Recomp.PushActiveCall(0x0201654Au);
                Funcs.FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201654Au)) return;
                L28: ;
                Cycles += FetchCycles(0x02016540u, 6, true);
                ctx.R2 = ctx.R0;
                { uint vL0 = ctx.R1, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R3 = vD0; }
                ctx.R0 = Word(ctx.R4 + 64u);
                ctx.R1 = Word(ctx.R4 + 68u);
                Cycles += JumpCycles(0x020171D4u, false);
                ctx.R14 = 0x02016557u; Recomp.PushActiveCall(0x02016556u);
                Funcs.FUN_020171D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016556u)) return;
                L29: ;
                Cycles += FetchCycles(0x02016540u, 5, true) + FetchCycles(0x02016560u, 1, true);
                ctx.R2 = ctx.R0;
                ctx.R3 = ctx.R1;
                ctx.R0 = ctx.R6;
                { uint vL0 = ctx.R5, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R1 = vD0; }
                Cycles += JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x02016563u; Recomp.PushActiveCall(0x02016562u);
                Funcs.FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016562u)) return;
                L30: ;
                Cycles += FetchCycles(0x02016560u, 6, true);
                ctx.R2 = ctx.R0;
                { uint vL0 = ctx.R1, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R3 = vD0; }
                ctx.R0 = Word(ctx.R4 + 48u);
                ctx.R1 = Word(ctx.R4 + 52u);
                Cycles += JumpCycles(0x020171D4u, false);
                ctx.R14 = 0x0201656Fu; Recomp.PushActiveCall(0x0201656Eu);
                Funcs.FUN_020171D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201656Eu)) return;
                L31: ;
                Cycles += FetchCycles(0x02016560u, 6, true);
                ctx.R2 = ctx.R0;
                ctx.R3 = ctx.R1;
                ctx.R0 = ctx.R6;
                { uint vL0 = ctx.R5, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R1 = vD0; }
                Cycles += JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x0201657Bu; Recomp.PushActiveCall(0x0201657Au);
                Funcs.FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201657Au)) return;
                L32: ;
                Cycles += FetchCycles(0x02016560u, 3, true) + FetchCycles(0x02016580u, 3, true);
                ctx.R2 = ctx.R0;
                { uint vL0 = ctx.R1, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R3 = vD0; }
                ctx.R0 = Word(ctx.R4 + 32u);
                ctx.R1 = Word(ctx.R4 + 36u);
                Cycles += JumpCycles(0x020171D4u, false);
                ctx.R14 = 0x02016587u; Recomp.PushActiveCall(0x02016586u);
                Funcs.FUN_020171D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016586u)) return;
                L33: ;
                Cycles += FetchCycles(0x02016580u, 6, true);
                ctx.R2 = ctx.R0;
                ctx.R3 = ctx.R1;
                ctx.R0 = ctx.R6;
                { uint vL0 = ctx.R5, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R1 = vD0; }
                Cycles += JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x02016593u; Recomp.PushActiveCall(0x02016592u);
                Funcs.FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016592u)) return;
                L34: ;
                Cycles += FetchCycles(0x02016580u, 6, true);
                ctx.R2 = ctx.R0;
                { uint vL0 = ctx.R1, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R3 = vD0; }
                ctx.R0 = Word(ctx.R4 + 16u);
                ctx.R1 = Word(ctx.R4 + 20u);
                Cycles += JumpCycles(0x020171D4u, false);
                ctx.R14 = 0x0201659Fu; Recomp.PushActiveCall(0x0201659Eu);
                Funcs.FUN_020171D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201659Eu)) return;
                L35: ;
                Cycles += FetchCycles(0x02016580u, 1, true) + FetchCycles(0x020165A0u, 5, true);
                ctx.R2 = ctx.R0;
                { uint vL0 = ctx.R1, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R3 = vD0; }
                // The second chain ends by passing z from +96/+100 with the chain result to
                // FUN_020178B8.
                ctx.R0 = Word(ctx.R13 + 96u);
                ctx.R1 = Word(ctx.R13 + 100u);
                Cycles += JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x020165ABu; Recomp.PushActiveCall(0x020165AAu);
                Funcs.FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020165AAu)) return;
                L36: ;
                Cycles += FetchCycles(0x020165A0u, 8, true);
                // That value is stored split at +60 (low word) and +36 (high word).
                Write32(ctx.R13 + 60, ctx.R0); Write32(ctx.R13 + 36, ctx.R1);
                // FUN_020178B8 of z and x gives a value, called s below, that is held in R6:R5.
                // This replaces w, which is not used again.
                ctx.R0 = Word(ctx.R13 + 96u);
                ctx.R1 = Word(ctx.R13 + 100u);
                ctx.R2 = Word(ctx.R13 + 128u);
                ctx.R3 = Word(ctx.R13 + 132u);
                Cycles += JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x020165BBu; Recomp.PushActiveCall(0x020165BAu);
                Funcs.FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020165BAu)) return;
                L37: ;
                Cycles += FetchCycles(0x020165A0u, 3, true) + FetchCycles(0x020165C0u, 5, true);
                ctx.R6 = ctx.R0;
                { uint vL0 = ctx.R1, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R5 = vD0; }
                // The two chain results, (+56,+44) and (+60,+36), go to FUN_020171D4. The result
                // is then passed with s to FUN_020178B8.
                ctx.R0 = Word(ctx.R13 + 56u);
                ctx.R1 = Word(ctx.R13 + 44u);
                ctx.R2 = Word(ctx.R13 + 60u);
                ctx.R3 = Word(ctx.R13 + 36u);
                Cycles += JumpCycles(0x020171D4u, false);
                ctx.R14 = 0x020165CBu; Recomp.PushActiveCall(0x020165CAu);
                Funcs.FUN_020171D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020165CAu)) return;
                L38: ;
                Cycles += FetchCycles(0x020165C0u, 6, true);
                ctx.R2 = ctx.R0;
                ctx.R3 = ctx.R1;
                ctx.R0 = ctx.R6;
                { uint vL0 = ctx.R5, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R1 = vD0; }
                Cycles += JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x020165D7u; Recomp.PushActiveCall(0x020165D6u);
                Funcs.FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020165D6u)) return;
                L39: ;
                Cycles += FetchCycles(0x020165C0u, 5, true) + FetchCycles(0x020165E0u, 1, true);
                ctx.R2 = ctx.R0;
                { uint vL0 = ctx.R1, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R3 = vD0; }
                // The +0/+4 pair is fed in twice: first combined through FUN_020171D4, then, after
                // a FUN_020178B8 step with z, combined again.
                ctx.R0 = Word(ctx.R13 + 0u);
                ctx.R1 = Word(ctx.R13 + 4u);
                Cycles += JumpCycles(0x020171D4u, false);
                ctx.R14 = 0x020165E3u; Recomp.PushActiveCall(0x020165E2u);
                Funcs.FUN_020171D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020165E2u)) return;
                L40: ;
                Cycles += FetchCycles(0x020165E0u, 6, true);
                ctx.R2 = ctx.R0;
                { uint vL0 = ctx.R1, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R3 = vD0; }
                ctx.R0 = Word(ctx.R13 + 96u);
                ctx.R1 = Word(ctx.R13 + 100u);
                Cycles += JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x020165EFu; Recomp.PushActiveCall(0x020165EEu);
                Funcs.FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020165EEu)) return;
                L41: ;
                Cycles += FetchCycles(0x020165E0u, 6, true);
                ctx.R2 = ctx.R0;
                { uint vL0 = ctx.R1, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R3 = vD0; }
                ctx.R0 = Word(ctx.R13 + 0u);
                ctx.R1 = Word(ctx.R13 + 4u);
                Cycles += JumpCycles(0x020171D4u, false);
                ctx.R14 = 0x020165FBu; Recomp.PushActiveCall(0x020165FAu);
                Funcs.FUN_020171D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020165FAu)) return;
                L42: ;
                Cycles += FetchCycles(0x020165E0u, 3, true) + FetchCycles(0x02016600u, 5, true);
                // The running value is saved split at +64 (low word) and +28 (high word).
                Write32(ctx.R13 + 64, ctx.R0); Write32(ctx.R13 + 28, ctx.R1);
                // The table pair at +0 and s go to FUN_020178B8, and the result is combined with
                // the +64/+28 value through FUN_020171D4.
                ctx.R0 = Word(ctx.R4 + 0u);
                ctx.R1 = Word(ctx.R4 + 4u);
                ctx.R2 = ctx.R6;
                { uint vL0 = ctx.R5, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R3 = vD0; }
                Cycles += JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x0201660Bu; Recomp.PushActiveCall(0x0201660Au);
                Funcs.FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201660Au)) return;
                L43: ;
                Cycles += FetchCycles(0x02016600u, 6, true);
                ctx.R2 = ctx.R0;
                { uint vL0 = ctx.R1, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R3 = vD0; }
                ctx.R0 = Word(ctx.R13 + 64u);
                ctx.R1 = Word(ctx.R13 + 28u);
                Cycles += JumpCycles(0x020171D4u, false);
                ctx.R14 = 0x02016617u; Recomp.PushActiveCall(0x02016616u);
                Funcs.FUN_020171D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016616u)) return;
                L44: ;
                Cycles += FetchCycles(0x02016600u, 5, true) + FetchCycles(0x02016620u, 3, true);
                // That result is kept as R5 (low word) and +28 (high word), overwriting the
                // earlier high word at +28; both later steps read it from there.
                Write32(ctx.R13 + 28, ctx.R1);
                ctx.R5 = ctx.R0;
                ctx.R0 = Word(ctx.R13 + 128u);
                ctx.R1 = Word(ctx.R13 + 132u);
                ctx.R3 = Word(ctx.R13 + 28u);
                { uint vL0 = ctx.R5, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R2 = vD0; }
                Cycles += JumpCycles(0x020171D4u, false);
                ctx.R14 = 0x02016627u; Recomp.PushActiveCall(0x02016626u);
                Funcs.FUN_020171D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016626u)) return;
                L45: ;
                Cycles += FetchCycles(0x02016620u, 6, true);
                Cycles += ReadWordCycles(0x02016718u);
                // The masked high word at +52 is tested against 0x3FE59428 again. When it is below
                // that, control goes to L56, which also covers the case where it was already below
                // at L6.
                ctx.R3 = 0x3FE59428u;
                ctx.R2 = Word(ctx.R13 + 52u);
                ctx.R4 = ctx.R1;
                Write32(ctx.R13 + 68, ctx.R0);
                { uint vL0 = ctx.R2, vR0 = ctx.R3, vD0 = vL0 - vR0; ctx.N = (int)vD0 < 0; ctx.V = (int)((vL0 ^ vR0) & (vL0 ^ vD0)) < 0; }
                if (ctx.N != ctx.V) { Cycles += JumpCycles(0x020166BCu, true); goto L56; }
                Cycles += FetchCycles(0x02016620u, 3, true);
                { uint vL0 = ctx.R7, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R0 = vD0; }
                Cycles += JumpCycles(0x02017D20u, false);
                ctx.R14 = 0x02016639u; Recomp.PushActiveCall(0x02016638u);
                Funcs.FUN_02017D20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016638u)) return;
                L46: ;
                Cycles += FetchCycles(0x02016620u, 4, true) + FetchCycles(0x02016640u, 6, true);
                ctx.R7 = ctx.R0;
                ctx.R0 = Word(ctx.R13 + 48u);
                ctx.R6 = ctx.R1;
                // Builds 1 or -1 from the sign of the raw high word. For example 0xC0000000
                // shifted right by 30 gives 0xFFFFFFFF, AND 2 gives 2, and 1 - 2 = 0xFFFFFFFF. A
                // value such as 0x3FF00000 gives 0, then 0, then 1.
                ctx.R1 = (uint)((int)ctx.R0 >> 30);
                ctx.R0 = 0x00000002u;
                ctx.R1 = ctx.R1 & ctx.R0;
                ctx.R0 = 0x00000001u;
                { uint vL0 = ctx.R0, vR0 = ctx.R1, vD0 = vL0 - vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vL0 >= vR0; ctx.V = (int)((vL0 ^ vR0) & (vL0 ^ vD0)) < 0; ctx.R0 = vD0; }
                Cycles += JumpCycles(0x02017D20u, false);
                ctx.R14 = 0x0201664Du; Recomp.PushActiveCall(0x0201664Cu);
                Funcs.FUN_02017D20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201664Cu)) return;
                L47: ;
                Cycles += FetchCycles(0x02016640u, 8, true);
                // The FUN_02017D20 result for that sign value is stored split at +72 (low word)
                // and +20 (high word) for the last step.
                Write32(ctx.R13 + 72, ctx.R0);
                ctx.R0 = Word(ctx.R13 + 68u);
                Write32(ctx.R13 + 20, ctx.R1);
                // y is passed as both operands to FUN_020178B8, and the result is stored split at
                // +76/+12.
                ctx.R1 = ctx.R4;
                ctx.R2 = ctx.R0;
                { uint vL0 = ctx.R4, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R3 = vD0; }
                Cycles += JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x0201665Du; Recomp.PushActiveCall(0x0201665Cu);
                Funcs.FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201665Cu)) return;
                L48: ;
                Cycles += FetchCycles(0x02016640u, 2, true) + FetchCycles(0x02016660u, 6, true);
                Write32(ctx.R13 + 76, ctx.R0);
                Write32(ctx.R13 + 12, ctx.R1);
                ctx.R0 = Word(ctx.R13 + 68u);
                ctx.R1 = ctx.R4;
                // y and the R7:R6 value go to FUN_020171D4. Then FUN_020197C8 receives the +76/+12
                // value in R0:R1 and that sum in R2:R3.
                ctx.R2 = ctx.R7;
                { uint vL0 = ctx.R6, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R3 = vD0; }
                Cycles += JumpCycles(0x020171D4u, false);
                ctx.R14 = 0x0201666Du; Recomp.PushActiveCall(0x0201666Cu);
                Funcs.FUN_020171D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201666Cu)) return;
                L49: ;
                Cycles += FetchCycles(0x02016660u, 6, true);
                ctx.R2 = ctx.R0;
                { uint vL0 = ctx.R1, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R3 = vD0; }
                ctx.R0 = Word(ctx.R13 + 76u);
                ctx.R1 = Word(ctx.R13 + 12u);
                Cycles += JumpCycles(0x020197C8u, false);
                ctx.R14 = 0x02016679u; Recomp.PushActiveCall(0x02016678u);
                Funcs.FUN_020197C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016678u)) return;
                L50: ;
                Cycles += FetchCycles(0x02016660u, 4, true);
                // The (R5,+28) value from before y was formed is passed as R2:R3 to FUN_02017504.
                ctx.R3 = Word(ctx.R13 + 28u);
                { uint vL0 = ctx.R5, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R2 = vD0; }
                Cycles += JumpCycles(0x02017504u, false);
                ctx.R14 = 0x02016681u; Recomp.PushActiveCall(0x02016680u);
                Funcs.FUN_02017504(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016680u)) return;
                L51: ;
                Cycles += FetchCycles(0x02016680u, 6, true);
                ctx.R2 = ctx.R0;
                { uint vL0 = ctx.R1, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R3 = vD0; }
                // x is reloaded into R0:R1 for a second FUN_02017504 with the previous result.
                ctx.R0 = Word(ctx.R13 + 128u);
                ctx.R1 = Word(ctx.R13 + 132u);
                Cycles += JumpCycles(0x02017504u, false);
                ctx.R14 = 0x0201668Du; Recomp.PushActiveCall(0x0201668Cu);
                Funcs.FUN_02017504(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201668Cu)) return;
                L52: ;
                Cycles += FetchCycles(0x02016680u, 7, true);
                // Loads R0:R1 with the pair 0x00000000:0x40000000 while moving the previous result
                // into R2:R3.
                ctx.R3 = ctx.R1;
                ctx.R1 = 0x00000001u;
                { uint vL0 = ctx.R0, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R2 = vD0; }
                // A shift left by 30 takes its carry from bit 2 of the old R1. With R1 = 1 that
                // bit is clear, so C becomes false and R1 becomes 0x40000000.
                uint r1L32 = ctx.R1 << 30;
                ctx.C = (ctx.R1 & 0x00000004u) != 0;
                ctx.R1 = r1L32;
                { uint vD0 = 0x00000000u; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.R0 = vD0; }
                Cycles += JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x0201669Bu; Recomp.PushActiveCall(0x0201669Au);
                Funcs.FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201669Au)) return;
                L53: ;
                Cycles += FetchCycles(0x02016680u, 3, true) + FetchCycles(0x020166A0u, 3, true);
                ctx.R2 = ctx.R0;
                ctx.R3 = ctx.R1;
                // The R7:R6 value is combined through FUN_02017504 with the FUN_020178B8 result.
                ctx.R0 = ctx.R7;
                { uint vL0 = ctx.R6, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R1 = vD0; }
                Cycles += JumpCycles(0x02017504u, false);
                ctx.R14 = 0x020166A7u; Recomp.PushActiveCall(0x020166A6u);
                Funcs.FUN_02017504(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020166A6u)) return;
                L54: ;
                Cycles += FetchCycles(0x020166A0u, 6, true);
                ctx.R2 = ctx.R0;
                { uint vL0 = ctx.R1, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R3 = vD0; }
                // The last call pairs the signed value at +72/+20 with that result, and the fourth
                // exit returns the output of FUN_020178B8.
                ctx.R0 = Word(ctx.R13 + 72u);
                ctx.R1 = Word(ctx.R13 + 20u);
                Cycles += JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x020166B3u; Recomp.PushActiveCall(0x020166B2u);
                Funcs.FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020166B2u)) return;
                L55: ;
                // Fourth exit, for the large-magnitude path. Its behaviour matches the first exit.
                Cycles += 2 + FetchCycles(0x020166A0u, 5, true);
                ctx.R13 += 104u;
                uint r13L16 = ctx.R13; uint r13L17 = r13L16;
                ctx.R3 = Read32(r13L17 + 0);
                ctx.R4 = Read32(r13L17 + 4);
                ctx.R5 = Read32(r13L17 + 8);
                ctx.R6 = Read32(r13L17 + 12);
                ctx.R7 = Read32(r13L17 + 16);
                Cycles -= SequentialSaving(r13L17, 5, false);
                ctx.R13 = r13L16 + 20u;
                uint r13L18 = ctx.R13; uint r13L19 = r13L18;
                ctx.R3 = Read32(r13L19 + 0);
                ctx.R13 = r13L18 + 4u;
                ctx.R13 += 16u;
                uint target20 = ctx.R3;
                Cycles += JumpCycles(target20, (target20 & 1u) != 0u);
                if ((target20 & ~1u) != raFlags) {
                switch (target20 & ~1u) {
                case 0x02016406u: goto L3;
                case 0x02016418u: goto L4;
                case 0x0201642Eu: goto L6;
                case 0x0201645Cu: goto L9;
                case 0x02016490u: goto L13;
                case 0x020166BCu: goto L56;
                case 0x02016730u: goto L61;
                case 0x0201676Au: goto L66;
                }
                if ((target20 & ~1u) - 0x020163B6u < 0x3BEu) throw Recomp.JumpError("FUN_020163B4", 0x020166BAu, target20);
                uint tmpLR21 = ctx.R14; Recomp.IndirectJump(ctx, target20); Recomp.TailJump(ctx, tmpLR21, raFlags);
                } ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target20 & 1u) << 5), 0x000000FF); return;
                // Reached when the masked high word is below 0x3FE59428, with y in +68 (low word)
                // and R4 (high word).
                L56: ;
                Cycles += FetchCycles(0x020166A0u, 2, true);
                uint r7L2 = ctx.R7;
                { uint vL0 = r7L2, vR0 = 0x00000001u, vD0 = vL0 - vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vL0 >= vR0; ctx.V = (int)((vL0 ^ vR0) & (vL0 ^ vD0)) < 0; }
                // When R7 equals 1, y is returned unchanged through the last exit, since R0:R1
                // still hold it from the FUN_020171D4 call at L44.
                if (ctx.Z) { Cycles += JumpCycles(0x0201676Au, true); goto L66; }
                Cycles += FetchCycles(0x020166C0u, 8, true);
                ctx.R2 = Word(ctx.R13 + 128u);
                // Builds the pair (0, high word of y) at +96/+100. R0 is zeroed and R1 still holds
                // the high word of y, so the same pair is also in R0:R1 for the call.
                ctx.R6 = 0x00000000u;
                ctx.R3 = Word(ctx.R13 + 132u);
                { uint vD0 = 0x00000000u; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.R0 = vD0; }
                // This overwrites the z stored at +96/+100, which is no longer read.
                Write32(ctx.R13 + 100, ctx.R4);
                Write32(ctx.R13 + 96, ctx.R6);
                Cycles += JumpCycles(0x02017504u, false);
                ctx.R14 = 0x020166D1u; Recomp.PushActiveCall(0x020166D0u);
                Funcs.FUN_02017504(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020166D0u)) return;
                L57: ;
                Cycles += FetchCycles(0x020166C0u, 6, true);
                ctx.R3 = ctx.R1;
                ctx.R2 = ctx.R0;
                // The FUN_02017504 result is paired with the (R5,+28) value. The new result is
                // kept with its low word at +80 and its high word in R7, replacing the selector.
                ctx.R1 = Word(ctx.R13 + 28u);
                { uint vL0 = ctx.R5, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R0 = vD0; }
                Cycles += JumpCycles(0x02017504u, false);
                ctx.R14 = 0x020166DDu; Recomp.PushActiveCall(0x020166DCu);
                Funcs.FUN_02017504(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020166DCu)) return;
                L58: ;
                Cycles += FetchCycles(0x020166C0u, 2, true) + FetchCycles(0x020166E0u, 6, true);
                ctx.R7 = ctx.R1;
                Write32(ctx.R13 + 80, ctx.R0);
                Cycles += ReadWordCycles(0x02016714u);
                // The constant pair 0x00000000:0xBFF00000 and y go to FUN_020197C8. The result,
                // called q below, has its low word at +84 and its high word in R4.
                ctx.R1 = 0xBFF00000u;
                ctx.R2 = Word(ctx.R13 + 68u);
                ctx.R0 = 0x00000000u;
                { uint vL0 = ctx.R4, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R3 = vD0; }
                Cycles += JumpCycles(0x020197C8u, false);
                ctx.R14 = 0x020166EDu; Recomp.PushActiveCall(0x020166ECu);
                Funcs.FUN_020197C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020166ECu)) return;
                L59: ;
                Cycles += FetchCycles(0x020166E0u, 9, true);
                Write32(ctx.R13 + 84, ctx.R0);
                { uint vL0 = ctx.R1, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R4 = vD0; }
                ctx.R3 = Word(ctx.R13 + 100u);
                // Builds (0, high word of q) at +88/+92 and in R0:R1, while R2:R3 get (0, high
                // word of y) from +100. These two pairs are the operands of FUN_020178B8.
                ctx.R0 = 0x00000000u;
                { uint vD0 = 0x00000000u; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.R2 = vD0; }
                Write32(ctx.R13 + 92, ctx.R4);
                Write32(ctx.R13 + 88, ctx.R6);
                Cycles += JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x020166FFu; Recomp.PushActiveCall(0x020166FEu);
                Funcs.FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020166FEu)) return;
                L60: ;
                Cycles += FetchCycles(0x020166E0u, 1, true) + FetchCycles(0x02016700u, 3, true);
                // The product of that call moves into R2:R3, and R0:R1 get the constant pair
                // 0x00000000:0x3FF00000 before branching to L61.
                ctx.R3 = ctx.R1;
                { uint vL0 = ctx.R0, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R2 = vD0; }
                Cycles += ReadWordCycles(0x02016710u);
                ctx.R1 = 0x3FF00000u;
                Cycles += JumpCycles(0x02016730u, true);
                // L61 clears R0 again before calling FUN_020171D4. Jumping here from an exit
                // therefore reaches the call with R0 = 0 but with R1 to R3 as they were.
                L61: ;
                Cycles += FetchCycles(0x02016720u, 3, true);
                { uint vD0 = 0x00000000u; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.R0 = vD0; }
                Cycles += JumpCycles(0x020171D4u, false);
                ctx.R14 = 0x02016737u; Recomp.PushActiveCall(0x02016736u);
                Funcs.FUN_020171D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016736u)) return;
                L62: ;
                Cycles += FetchCycles(0x02016720u, 5, true) + FetchCycles(0x02016740u, 3, true);
                // The FUN_020171D4 result moves to R6:R5. Then (0, high word of q) from +88 and R4
                // is paired with the +80/R7 value in FUN_020178B8.
                ctx.R6 = ctx.R0;
                ctx.R5 = ctx.R1;
                ctx.R0 = Word(ctx.R13 + 88u);
                ctx.R2 = Word(ctx.R13 + 80u);
                ctx.R1 = ctx.R4;
                { uint vL0 = ctx.R7, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R3 = vD0; }
                Cycles += JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x02016747u; Recomp.PushActiveCall(0x02016746u);
                Funcs.FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016746u)) return;
                L63: ;
                Cycles += FetchCycles(0x02016740u, 6, true);
                ctx.R2 = ctx.R0;
                ctx.R3 = ctx.R1;
                // The R6:R5 value and the previous result go to FUN_020171D4. That sum is then
                // passed with q (+84 and R4) to FUN_020178B8.
                ctx.R0 = ctx.R6;
                { uint vL0 = ctx.R5, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R1 = vD0; }
                Cycles += JumpCycles(0x020171D4u, false);
                ctx.R14 = 0x02016753u; Recomp.PushActiveCall(0x02016752u);
                Funcs.FUN_020171D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016752u)) return;
                L64: ;
                Cycles += FetchCycles(0x02016740u, 6, true);
                ctx.R2 = ctx.R0;
                ctx.R3 = ctx.R1;
                ctx.R0 = Word(ctx.R13 + 84u);
                { uint vL0 = ctx.R4, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R1 = vD0; }
                Cycles += JumpCycles(0x020178B8u, false);
                ctx.R14 = 0x0201675Fu; Recomp.PushActiveCall(0x0201675Eu);
                Funcs.FUN_020178B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201675Eu)) return;
                L65: ;
                Cycles += FetchCycles(0x02016740u, 1, true) + FetchCycles(0x02016760u, 5, true);
                ctx.R2 = ctx.R0;
                ctx.R3 = ctx.R1;
                // The final FUN_020171D4 adds (0, high word of q) to the previous result. Its
                // R0:R1 is what the last exit returns.
                ctx.R0 = Word(ctx.R13 + 88u);
                { uint vL0 = ctx.R4, vR0 = 0x00000000u, vD0 = vL0 + vR0; ctx.N = (int)vD0 < 0; ctx.Z = vD0 == 0; ctx.C = vD0 < vL0; ctx.V = (int)((vL0 ^ vD0) & (vR0 ^ vD0)) < 0; ctx.R1 = vD0; }
                Cycles += JumpCycles(0x020171D4u, false);
                ctx.R14 = 0x0201676Bu; Recomp.PushActiveCall(0x0201676Au);
                Funcs.FUN_020171D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201676Au)) return;
                // Last exit, reached by fall-through, from L56 when R7 equals 1, or through an
                // exit dispatch.
                L66: ;
                Cycles += 2 + FetchCycles(0x02016760u, 5, true);
                // Unwinds the same 144 bytes as the other exits, so the layout set up at entry
                // must not change without updating all five exits.
                ctx.R13 += 104u;
                uint r13L21 = ctx.R13; uint r13L20 = r13L21;
                ctx.R3 = Read32(r13L20 + 0);
                ctx.R4 = Read32(r13L20 + 4);
                ctx.R5 = Read32(r13L20 + 8);
                ctx.R6 = Read32(r13L20 + 12);
                ctx.R7 = Read32(r13L20 + 16);
                Cycles -= SequentialSaving(r13L20, 5, false);
                ctx.R13 = r13L21 + 20u;
                uint r13L23 = ctx.R13; uint r13L22 = r13L23;
                ctx.R3 = Read32(r13L22 + 0);
                ctx.R13 = r13L23 + 4u;
                ctx.R13 += 16u;
                // As in the other exits, the popped return address decides between a normal
                // return, an internal label and an outside jump.
                uint target22 = ctx.R3;
                Cycles += JumpCycles(target22, (target22 & 1u) != 0u);
                if ((target22 & ~1u) != raFlags) {
                switch (target22 & ~1u) {
                case 0x02016406u: goto L3;
                case 0x02016418u: goto L4;
                case 0x0201642Eu: goto L6;
                case 0x0201645Cu: goto L9;
                case 0x02016490u: goto L13;
                case 0x020166BCu: goto L56;
                case 0x02016730u: goto L61;
                case 0x0201676Au: goto L66;
                }
                // The address given to JumpError is this exit's own location, so each of the five
                // exits reports a different site for the same out-of-range check.
                if ((target22 & ~1u) - 0x020163B6u < 0x3BEu) throw Recomp.JumpError("FUN_020163B4", 0x02016772u, target22);
                // This exit differs from the others in having no explicit return after the CPSR
                // write, because it is the end of the method. In the CPSR write, bit 5 is taken
                // from bit 0 of the popped return address and the 0xFF mask limits the write to the
                // low control byte.
                uint tmpLR23 = ctx.R14; Recomp.IndirectJump(ctx, target22); Recomp.TailJump(ctx, tmpLR23, raFlags);
                } ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target22 & 1u) << 5), 0x000000FF);
            }
        }
    }
}
