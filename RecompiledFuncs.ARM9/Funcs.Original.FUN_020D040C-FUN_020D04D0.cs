/*
 * Five ARM9 Thumb routines run against the registers, flags and CPSR held in a RecompContext,
 * reach memory through M and count cycles in S.Cycles. Each one follows the same pattern. It
 * records its entry, may skip ahead to a pending resume point, charges fetch cycles and services
 * any due events, then pushes registers at R13. It then does its work and calls, pops the saved
 * return address, and either returns to the caller in R14 or hands off by indirect jump. Each call
 * is bracketed by PushActiveCall and PopActiveCall, and after it an unwinding state either resumes
 * at the post-call address or returns at once. The last three routines share one object layout in
 * R0: a bit-field word at +0x48, halfwords at +4, +8, +0x44 and +0x46, and a block at +0xC passed
 * to FUN_0202620C or FUN_020265C0.
 */
namespace RecompiledFuncs.ARM9 {
    using System;
    using System.Numerics;
    using static LibRecomp.ARM9.Recomp;
    using static LibRecomp.ARM9.CPUTiming;
    using static LibRecomp.ARM9.Loads;
    using M = NTRModern.ARM9.Memory;
    using S = NTRModern.ARM9.Scheduler;
    using NTRModern.ARM9;
    using LibRecomp;
    using LibRecomp.ARM9;
    using NTRModern;
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_020D040C(RecompContext ctx) {
                NoteEntry(0x20D040Cu);
                // x keeps the caller's return address with the Thumb bit cleared, so the epilogue
                // can tell a plain return from a changed one.
                uint x = ctx.R14 & ~1u;
                // When a pending resume names the address just after the call below, control goes
                // straight to L2 and finishes the routine without redoing the prologue or the
                // call.
                if (HasPendingResume && TakePendingResume(0x20D041Au)) goto L2;
                S.Cycles += FetchCycles(0x20D0400u, 7, true);
                NoteBlock(ctx, 0x20D040Cu);
                // Events are serviced once the cycle count reaches S.NextEvent, before any
                // register is pushed.
                if (S.Cycles >= S.NextEvent) HandleEvents(ctx, 0x20D040Cu);
                uint y = ctx.R13;
                // Pushes R4 then R14 on a descending stack: R4 goes to SP-8 and the return address
                // to SP-4, and R13 drops by 8 only after both writes.
                uint addr = y - 8;
                M.Write32(addr + 0x0u, ctx.R4);
                M.Write32(addr + 0x4u, ctx.R14);
                S.Cycles -= SequentialSaving(addr, 2, true);
                ctx.R13 = y - 8;
                S.Cycles += ReadWordCycles(0x20D0420u);
                // R1 gets a fixed word, which is then stored at the address passed in R0.
                ctx.R1 = 0x2112998u;
                uint z = ctx.R0;
                uint aa = 0u;
                // Adding zero copies R0 into R4 and leaves C and V both 0; N and Z are set by the
                // next step.
                uint ab = z + aa;
                ctx.C = ab < z;
                ctx.V = (((z ^ ab) & (aa ^ ab)) >> 31) != 0;
                ctx.R4 = ab;
                M.Write32(ctx.R4, ctx.R1);
                // R1 is cleared before the call, giving N=0 and Z=1.
                uint ac = 0u;
                ctx.N = (ac >> 31) != 0;
                ctx.Z = ac == 0;
                ctx.R1 = ac;
                S.Cycles += JumpCycles(0x20D051Cu, true);
                // LR holds the resume address with bit 0 set to mark a Thumb return;
                // PushActiveCall records the same address without that bit.
                ctx.R14 = 0x20D041Bu;
                PushActiveCall(0x20D041Au);
                Funcs.FUN_020D051C(ctx);
                PopActiveCall();
                // While the callee is unwinding, control goes on to L2 only if this call site is
                // the resume target; otherwise the routine returns at once.
                if (IsUnwinding && !TryResumeAt(0x20D041Au)) return;
            L2: ;
                S.Cycles += 1 + FetchCycles(0x20D0400u, 2, true);
                // Returns the object address saved in R4 as R0, with flags set as for an add of
                // zero.
                uint ae = ctx.R4;
                uint af = 0u;
                uint ag = ae + af;
                ctx.N = (ag >> 31) != 0;
                ctx.Z = ag == 0;
                ctx.C = ag < ae;
                ctx.V = (((ae ^ ag) & (af ^ ag)) >> 31) != 0;
                ctx.R0 = ag;
                uint ah = ctx.R13;
                uint ai = ah;
                // Pops R4 and the return address from SP and SP+4, then raises R13 by 8.
                ctx.R4 = M.Read32(ai + 0x0u);
                uint aj = M.Read32(ai + 0x4u);
                S.Cycles -= SequentialSaving(ai, 2, false);
                ctx.R13 = ah + 8;
                S.Cycles += JumpCycles(aj, (aj & 1) != 0);
                // A popped address equal to the caller's return address, ignoring bit 0, ends
                // normally. An address inside this routine's own body raises JumpError. Any other
                // address goes through IndirectJump and then TailJump toward x.
                if ((aj & ~1u) != x) {
                    // Unsigned wraparound turns this one compare into a range check. For example,
                    // 0x20D0413 gives 0x20D0412 - 0x20D040E = 4, which is below 0x16, so it
                    // throws; an address below 0x20D040E wraps to a huge value and does not.
                    if (((aj & ~1u) - 0x20D040Eu) < 0x16u) throw JumpError("FUN_020D040C", 0x20D041Cu, aj);
                    uint ak = ctx.R14;
                    IndirectJump(ctx, aj);
                    TailJump(ctx, ak, x);
                }
                // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the popped return
                // address and keeps all other bits.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((aj & 1) << (int)(0x5u)), (byte)(0xFFu));
            }

            /// <summary>
            /// Like FUN_020D040C, stores the fixed word at the address in R0 and calls
            /// FUN_020D051C; it then also passes the same object to FUN_0205799C and returns it in
            /// R0.
            /// </summary>
            public static void FUN_020D0424(RecompContext ctx) {
                NoteEntry(0x20D0424u);
                uint x = ctx.R14 & ~1u;
                // There are two resume points, one after each call, so a resumed run re-enters at
                // L2 or L3 and skips the earlier work.
                if (HasPendingResume) {
                    if (TakePendingResume(0x20D0432u)) goto L2;
                    if (TakePendingResume(0x20D0438u)) goto L3;
                }
                S.Cycles += FetchCycles(0x20D0420u, 7, true);
                NoteBlock(ctx, 0x20D0424u);
                if (S.Cycles >= S.NextEvent) HandleEvents(ctx, 0x20D0424u);
                uint y = ctx.R13;
                uint addr = y - 8;
                M.Write32(addr + 0x0u, ctx.R4);
                M.Write32(addr + 0x4u, ctx.R14);
                S.Cycles -= SequentialSaving(addr, 2, true);
                ctx.R13 = y - 8;
                S.Cycles += ReadWordCycles(0x20D043Cu);
                ctx.R1 = 0x2112998u;
                uint z = ctx.R0;
                uint aa = 0u;
                uint ab = z + aa;
                ctx.C = ab < z;
                ctx.V = (((z ^ ab) & (aa ^ ab)) >> 31) != 0;
                ctx.R4 = ab;
                M.Write32(ctx.R4, ctx.R1);
                uint ac = 0u;
                ctx.N = (ac >> 31) != 0;
                ctx.Z = ac == 0;
                ctx.R1 = ac;
                S.Cycles += JumpCycles(0x20D051Cu, true);
                ctx.R14 = 0x20D0433u;
                PushActiveCall(0x20D0432u);
                Funcs.FUN_020D051C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x20D0432u)) return;
            L2: ;
                S.Cycles += FetchCycles(0x20D0420u, 3, true);
                // R0 is set from R4 so that FUN_0205799C gets the object address rather than
                // whatever FUN_020D051C left in R0.
                uint ae = ctx.R4;
                uint af = 0u;
                uint ag = ae + af;
                ctx.N = (ag >> 31) != 0;
                ctx.Z = ag == 0;
                ctx.C = ag < ae;
                ctx.V = (((ae ^ ag) & (af ^ ag)) >> 31) != 0;
                ctx.R0 = ag;
                S.Cycles += JumpCycles(0x205799Cu, true);
                ctx.R14 = 0x20D0439u;
                PushActiveCall(0x20D0438u);
                Funcs.FUN_0205799C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x20D0438u)) return;
            L3: ;
                S.Cycles += 1 + FetchCycles(0x20D0420u, 2, true);
                uint ah = ctx.R4;
                uint ai = 0u;
                uint aj = ah + ai;
                ctx.N = (aj >> 31) != 0;
                ctx.Z = aj == 0;
                ctx.C = aj < ah;
                ctx.V = (((ah ^ aj) & (ai ^ aj)) >> 31) != 0;
                ctx.R0 = aj;
                uint ak = ctx.R13;
                uint al = ak;
                ctx.R4 = M.Read32(al + 0x0u);
                uint am = M.Read32(al + 0x4u);
                S.Cycles -= SequentialSaving(al, 2, false);
                ctx.R13 = ak + 8;
                S.Cycles += JumpCycles(am, (am & 1) != 0);
                if ((am & ~1u) != x) {
                    // The address range that raises an error here runs from 0x20D0426 up to
                    // 0x20D043F.
                    if (((am & ~1u) - 0x20D0426u) < 0x1Au) throw JumpError("FUN_020D0424", 0x20D043Au, am);
                    uint an = ctx.R14;
                    IndirectJump(ctx, am);
                    TailJump(ctx, an, x);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((am & 1) << (int)(0x5u)), (byte)(0xFFu));
            }

            /// <summary>
            /// Fills fields of the object in R0 from the record in R1 and builds an argument block
            /// on its stack for FUN_020265C0. It then updates bit 10 of the word at +0x48 and calls
            /// FUN_0202620C on the block at +0xC.
            /// </summary>
            public static void FUN_020D0440(RecompContext ctx) {
                NoteEntry(0x20D0440u);
                uint x = ctx.R14 & ~1u;
                if (HasPendingResume) {
                    if (TakePendingResume(0x20D048Au)) goto L2;
                    if (TakePendingResume(0x20D04A4u)) goto L3;
                }
                S.Cycles += FetchCycles(0x20D0440u, 16, true) + FetchCycles(0x20D0460u, 16, true) + FetchCycles(0x20D0480u, 5, true);
                NoteBlock(ctx, 0x20D0440u);
                if (S.Cycles >= S.NextEvent) HandleEvents(ctx, 0x20D0440u);
                uint y = ctx.R13;
                // Saves R4, R5 and LR as 12 bytes, then reserves 0x1C more bytes for seven
                // outgoing words at SP through SP+0x18.
                uint addr = y - 12;
                M.Write32(addr + 0x0u, ctx.R4);
                M.Write32(addr + 0x4u, ctx.R5);
                M.Write32(addr + 0x8u, ctx.R14);
                S.Cycles -= SequentialSaving(addr, 3, true);
                ctx.R13 = y - 12;
                ctx.R13 = ctx.R13 - 0X1Cu;
                // For the rest of the routine, R3 holds the source record, R4 the destination
                // object, and R5 the value zero.
                ctx.R3 = ctx.R1;
                ctx.R4 = ctx.R0;
                ctx.R0 = Word(ctx.R3 + 0x4u);
                ctx.R5 = 0u;
                // Only the low 16 bits of the source word at +4 go into the halfword at object+4.
                M.Write16(ctx.R4 + 0x4u, (ushort)(ctx.R0));
                ctx.R0 = Word(ctx.R3 + 0x20u);
                S.Cycles += ReadWordCycles(0x20D04A8u);
                ctx.R1 = 0x2195B58u;
                // The stack words, in order, are: source +0x20; zero; +0x10 zero-extended from 16
                // bits; +8 and +0xC sign-extended from 16 bits; the low byte of +0x24; and +0x14
                // zero-extended.
                M.Write32(ctx.R13, ctx.R0);
                ctx.R0 = Word(ctx.R3 + 0x10u);
                M.Write32(ctx.R13 + 0x4u, ctx.R5);
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R0 >> 16;
                M.Write32(ctx.R13 + 0x8u, ctx.R0);
                ctx.R0 = Word(ctx.R3 + 0x8u);
                ctx.R2 = Word(ctx.R3 + 0x18u);
                ctx.R0 = ctx.R0 << 16;
                // Shifting left 16 then arithmetic right 16 sign-extends, so 0x0001FFFF becomes
                // 0xFFFFFFFF, whereas the logical shift of the same word gives 0x0000FFFF.
                ctx.R0 = (uint)(((int)ctx.R0) >> 16);
                M.Write32(ctx.R13 + 0xCu, ctx.R0);
                ctx.R0 = Word(ctx.R3 + 0xCu);
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = (uint)(((int)ctx.R0) >> 16);
                M.Write32(ctx.R13 + 0x10u, ctx.R0);
                ctx.R0 = Word(ctx.R3 + 0x24u);
                // Shifting left 24 then logical right 24 keeps only the low byte.
                ctx.R0 = ctx.R0 << 24;
                ctx.R0 = ctx.R0 >> 24;
                M.Write32(ctx.R13 + 0x14u, ctx.R0);
                ctx.R0 = Word(ctx.R3 + 0x14u);
                // R3 is overwritten with the source word at +0x1C after its last use as the record
                // pointer.
                ctx.R3 = Word(ctx.R3 + 0x1Cu);
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R0 >> 16;
                M.Write32(ctx.R13 + 0x18u, ctx.R0);
                ctx.R0 = ctx.R4;
                // The call receives R0 = object+0xC, R1 = the fixed word, R2 = source +0x18 and R3
                // = source +0x1C, plus the seven stack words.
                uint z = ctx.R0;
                uint aa = 0XCu;
                uint ab = z + aa;
                ctx.N = (ab >> 31) != 0;
                ctx.Z = ab == 0;
                ctx.C = ab < z;
                ctx.V = (((z ^ ab) & (aa ^ ab)) >> 31) != 0;
                ctx.R0 = ab;
                S.Cycles += JumpCycles(0x20265C0u, true);
                ctx.R14 = 0x20D048Bu;
                PushActiveCall(0x20D048Au);
                Funcs.FUN_020265C0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x20D048Au)) return;
            L2: ;
                S.Cycles += FetchCycles(0x20D0480u, 11, true) + FetchCycles(0x20D04A0u, 2, true);
                ctx.R1 = Word(ctx.R4 + 0X48u);
                S.Cycles += ReadWordCycles(0x20D04ACu);
                // 0xFFFFFBFF clears bit 10 of the word at object+0x48 and keeps every other bit.
                ctx.R0 = 0xFFFFFBFFu;
                // The halfword at +8 is written from R5, which was set to zero before the call,
                // and is then read straight back.
                M.Write16(ctx.R4 + 0x8u, (ushort)(ctx.R5));
                ctx.R1 = ctx.R1 & ctx.R0;
                ctx.R0 = Halfword(ctx.R4 + 0x8u);
                // Shifting left 31 then right 21 moves bit 0 to bit 10: a halfword of 1 gives
                // 0x80000000 and then 0x400. Bit 10 of +0x48 therefore follows bit 0 of the
                // halfword at +8.
                ctx.R0 = ctx.R0 << 31;
                ctx.R0 = ctx.R0 >> 21;
                ctx.R0 = ctx.R0 | ctx.R1;
                M.Write32(ctx.R4 + 0x48u, ctx.R0);
                // R4 now points at object+0xC, which is passed as R0 to FUN_0202620C.
                ctx.R4 = ctx.R4 + 0XCu;
                uint ac = ctx.R4;
                uint ad = 0u;
                uint ae = ac + ad;
                ctx.N = (ae >> 31) != 0;
                ctx.Z = ae == 0;
                ctx.C = ae < ac;
                ctx.V = (((ac ^ ae) & (ad ^ ae)) >> 31) != 0;
                ctx.R0 = ae;
                S.Cycles += JumpCycles(0x202620Cu, true);
                ctx.R14 = 0x20D04A5u;
                PushActiveCall(0x20D04A4u);
                Funcs.FUN_0202620C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x20D04A4u)) return;
            L3: ;
                S.Cycles += 1 + FetchCycles(0x20D04A0u, 2, true);
                // Frees the 0x1C-byte argument area first, so that the pop of R4, R5 and the
                // return address sees the SP the prologue left.
                ctx.R13 = ctx.R13 + 0X1Cu;
                uint af = ctx.R13;
                uint ag = af;
                ctx.R4 = M.Read32(ag + 0x0u);
                ctx.R5 = M.Read32(ag + 0x4u);
                uint ah = M.Read32(ag + 0x8u);
                S.Cycles -= SequentialSaving(ag, 3, false);
                ctx.R13 = af + 0XCu;
                S.Cycles += JumpCycles(ah, (ah & 1) != 0);
                if ((ah & ~1u) != x) {
                    // The address range that raises an error here runs from 0x20D0442 up to
                    // 0x20D04AF.
                    if (((ah & ~1u) - 0x20D0442u) < 0x6Eu) throw JumpError("FUN_020D0440", 0x20D04A6u, ah);
                    uint ai = ctx.R14;
                    IndirectJump(ctx, ah);
                    TailJump(ctx, ai, x);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ah & 1) << (int)(0x5u)), (byte)(0xFFu));
            }

            /// <summary>
            /// Stores R1 and R2 as halfwords at object+0x44 and +0x46, then calls FUN_0202620C on
            /// object+0xC only when bit 10 of the word at +0x48 is set.
            /// </summary>
            public static void FUN_020D04B0(RecompContext ctx) {
                NoteEntry(0x20D04B0u);
                uint x = ctx.R14 & ~1u;
                if (HasPendingResume && TakePendingResume(0x20D04CCu)) goto L2;
                S.Cycles += FetchCycles(0x20D04A0u, 8, true) + FetchCycles(0x20D04C0u, 3, true);
                NoteBlock(ctx, 0x20D04B0u);
                if (S.Cycles >= S.NextEvent) HandleEvents(ctx, 0x20D04B0u);
                uint y = ctx.R13;
                // Pushes R3 together with LR, making a two-word frame; R3 is restored on exit.
                uint addr = y - 8;
                M.Write32(addr + 0x0u, ctx.R3);
                M.Write32(addr + 0x4u, ctx.R14);
                S.Cycles -= SequentialSaving(addr, 2, true);
                ctx.R13 = y - 8;
                ctx.R3 = ctx.R0;
                ctx.R3 = ctx.R3 + 0X44u;
                M.Write16(ctx.R3 + 0x0u, (ushort)(ctx.R1));
                ctx.R1 = ctx.R0;
                uint z = ctx.R1;
                uint aa = 0X46u;
                uint ab = z + aa;
                ctx.V = (((z ^ ab) & (aa ^ ab)) >> 31) != 0;
                ctx.R1 = ab;
                M.Write16(ctx.R1 + 0x0u, (ushort)(ctx.R2));
                ctx.R1 = Word(ctx.R0 + 0X48u);
                // Shifting left 21 then right 31 isolates bit 10: 0x400 gives 0x80000000 and then
                // 1, while any word with bit 10 clear gives 0 and sets Z.
                ctx.R1 = ctx.R1 << 21;
                uint ac = ctx.R1 >> 31;
                ctx.N = (ac >> 31) != 0;
                ctx.Z = ac == 0;
                // C takes bit 30 of the shifted word, which is the last bit shifted out by the
                // right shift of 31.
                ctx.C = (ctx.R1 & (1 << 30)) != 0;
                ctx.R1 = ac;
                // With bit 10 clear, the call is skipped and control goes straight to the shared
                // epilogue.
                if (ctx.Z) {
                    S.Cycles += JumpCycles(0x20D04CCu, true);
                    goto L2;
                } else {
                    S.Cycles += FetchCycles(0x20D04C0u, 3, true);
                    uint ad = ctx.R0;
                    uint ae = 0XCu;
                    uint af = ad + ae;
                    ctx.N = (af >> 31) != 0;
                    ctx.Z = af == 0;
                    ctx.C = af < ad;
                    ctx.V = (((ad ^ af) & (ae ^ af)) >> 31) != 0;
                    ctx.R0 = af;
                    S.Cycles += JumpCycles(0x202620Cu, true);
                    ctx.R14 = 0x20D04CDu;
                    PushActiveCall(0x20D04CCu);
                    Funcs.FUN_0202620C(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x20D04CCu)) return;
                }
            L2: ;
            // Both labels mark the epilogue; L3 is also the target when the popped return address
            // equals the point after the call.
            L3: ;
                S.Cycles += 1 + FetchCycles(0x20D04C0u, 1, true);
                uint ag = ctx.R13;
                uint ah = ag;
                ctx.R3 = M.Read32(ah + 0x0u);
                uint ai = M.Read32(ah + 0x4u);
                S.Cycles -= SequentialSaving(ah, 2, false);
                ctx.R13 = ag + 8;
                S.Cycles += JumpCycles(ai, (ai & 1) != 0);
                if ((ai & ~1u) != x) {
                    // A popped address equal to the post-call point 0x20D04CC runs the epilogue
                    // again, popping another two words, instead of jumping out.
                    if ((ai & ~1u) == 0x20D04CCu) goto L3;
                    if (((ai & ~1u) - 0x20D04B2u) < 0x1Cu) throw JumpError("FUN_020D04B0", 0x20D04CCu, ai);
                    uint aj = ctx.R14;
                    IndirectJump(ctx, ai);
                    TailJump(ctx, aj, x);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ai & 1) << (int)(0x5u)), (byte)(0xFFu));
            }

            /// <summary>
            /// Replaces bits 7 to 9 of the word at object+0x48 with the low three bits of R1. Then,
            /// like FUN_020D04B0, it calls FUN_0202620C on object+0xC when bit 10 of the new word
            /// is set.
            /// </summary>
            public static void FUN_020D04D0(RecompContext ctx) {
                NoteEntry(0x20D04D0u);
                uint x = ctx.R14 & ~1u;
                if (HasPendingResume && TakePendingResume(0x20D04ECu)) goto L2;
                S.Cycles += FetchCycles(0x20D04C0u, 8, true) + FetchCycles(0x20D04E0u, 3, true);
                NoteBlock(ctx, 0x20D04D0u);
                if (S.Cycles >= S.NextEvent) HandleEvents(ctx, 0x20D04D0u);
                uint y = ctx.R13;
                uint addr = y - 8;
                M.Write32(addr + 0x0u, ctx.R3);
                M.Write32(addr + 0x4u, ctx.R14);
                S.Cycles -= SequentialSaving(addr, 2, true);
                ctx.R13 = y - 8;
                ctx.R3 = Word(ctx.R0 + 0X48u);
                S.Cycles += ReadWordCycles(0x20D04F0u);
                // 0xFFFFFC7F clears bits 7, 8 and 9 and keeps all other bits, including bit 10.
                ctx.R2 = 0xFFFFFC7Fu;
                // Shifting left 29 then right 22 moves the low three bits of R1 to bits 7 to 9: R1
                // = 5 gives 0xA0000000 and then 0x280. Higher bits of R1 are dropped.
                ctx.R1 = ctx.R1 << 29;
                ctx.R2 = ctx.R2 & ctx.R3;
                ctx.R1 = ctx.R1 >> 22;
                ctx.R1 = ctx.R1 | ctx.R2;
                M.Write32(ctx.R0 + 0X48u, ctx.R1);
                // Tests bit 10 of the value just stored; the mask left that bit unchanged, so this
                // reads the same flag as before the update.
                ctx.R1 = ctx.R1 << 21;
                uint z = ctx.R1 >> 31;
                ctx.N = (z >> 31) != 0;
                ctx.Z = z == 0;
                ctx.C = (ctx.R1 & (1 << 30)) != 0;
                ctx.R1 = z;
                if (ctx.Z) {
                    S.Cycles += JumpCycles(0x20D04ECu, true);
                    goto L2;
                } else {
                    S.Cycles += FetchCycles(0x20D04E0u, 3, true);
                    uint aa = ctx.R0;
                    uint ab = 0XCu;
                    uint ac = aa + ab;
                    ctx.N = (ac >> 31) != 0;
                    ctx.Z = ac == 0;
                    ctx.C = ac < aa;
                    ctx.V = (((aa ^ ac) & (ab ^ ac)) >> 31) != 0;
                    ctx.R0 = ac;
                    S.Cycles += JumpCycles(0x202620Cu, true);
                    ctx.R14 = 0x20D04EDu;
                    PushActiveCall(0x20D04ECu);
                    Funcs.FUN_0202620C(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x20D04ECu)) return;
                }
            L2: ;
            L3: ;
                S.Cycles += 1 + FetchCycles(0x20D04E0u, 1, true);
                uint ad = ctx.R13;
                uint ae = ad;
                ctx.R3 = M.Read32(ae + 0x0u);
                uint af = M.Read32(ae + 0x4u);
                S.Cycles -= SequentialSaving(ae, 2, false);
                ctx.R13 = ad + 8;
                S.Cycles += JumpCycles(af, (af & 1) != 0);
                if ((af & ~1u) != x) {
                    if ((af & ~1u) == 0x20D04ECu) goto L3;
                    // The address range that raises an error here runs from 0x20D04D2 up to
                    // 0x20D04F3.
                    if (((af & ~1u) - 0x20D04D2u) < 0x22u) throw JumpError("FUN_020D04D0", 0x20D04ECu, af);
                    uint ag = ctx.R14;
                    IndirectJump(ctx, af);
                    TailJump(ctx, ag, x);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((af & 1) << (int)(0x5u)), (byte)(0xFFu));
            }
        }

    }
}
