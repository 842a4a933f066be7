/*
 * Runs the Thumb routine at 0x020BE0C8 on the emulated ARM9 registers in ctx and its emulated
 * memory. It saves R4–R7 and LR and builds a 68-byte frame. It caches two words reached through
 * the object in R0, plus a 12-byte copy of the data R3 points to. The selector in R2 then picks
 * one of four blocks with the same shape; a selector above 3 skips them all and returns 0. Each
 * block passes the cached values (some negated) and fixed address constants to a set series of
 * FUN_ calls on three slots 20 bytes apart, based at the caller's first stack argument, then ORs
 * one bit per slot into R5, which is returned in R0. Cycle costs are charged to the ARM9 scheduler
 * throughout, and the return point of each call is also a resume label, so the body can be
 * re-entered part-way after an unwind.
 */
namespace RecompiledFuncs.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes its arguments the ARM way: R0 is an object pointer kept in R7, R1 is stored for
        /// the FUN_02038B10 calls, R2 is the selector, R3 points at three words to copy, and two
        /// more values sit at the caller's SP+0 and SP+4. The result goes back in R0 with N/Z/C/V
        /// set as by an add of zero. R4–R7 and SP are restored before leaving.
        /// </summary>
        public static void FUN_020BE0C8(RecompContext ctx) {
            Recomp.NoteEntry(0x020BE0C8u);
            // The caller's return address with the Thumb bit cleared, kept so the epilogue can
            // tell a normal return apart from a popped address that was changed while the routine
            // ran.
            uint __target = ctx.R14 & ~1u;
            // When an earlier unwind left a resume point pending, control jumps straight to the
            // label that TakePendingResume accepts and skips the prologue. The saved registers,
            // the 68-byte frame and R4–R7 must therefore already be in emulated memory and ctx as
            // they were when the unwind began. If no listed address matches, execution falls
            // through and starts from the top.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020BE10Au)) goto L_020BE10A;
                if (Recomp.TakePendingResume(0x020BE124u)) goto L_020BE124;
                if (Recomp.TakePendingResume(0x020BE12Cu)) goto L_020BE12C;
                if (Recomp.TakePendingResume(0x020BE13Au)) goto L_020BE13A;
                if (Recomp.TakePendingResume(0x020BE14Eu)) goto L_020BE14E;
                if (Recomp.TakePendingResume(0x020BE15Cu)) goto L_020BE15C;
                if (Recomp.TakePendingResume(0x020BE166u)) goto L_020BE166;
                if (Recomp.TakePendingResume(0x020BE170u)) goto L_020BE170;
                if (Recomp.TakePendingResume(0x020BE17Au)) goto L_020BE17A;
                if (Recomp.TakePendingResume(0x020BE184u)) goto L_020BE184;
                if (Recomp.TakePendingResume(0x020BE18Eu)) goto L_020BE18E;
                if (Recomp.TakePendingResume(0x020BE198u)) goto L_020BE198;
                if (Recomp.TakePendingResume(0x020BE1A4u)) goto L_020BE1A4;
                if (Recomp.TakePendingResume(0x020BE1B6u)) goto L_020BE1B6;
                if (Recomp.TakePendingResume(0x020BE1BAu)) goto L_020BE1BA;
                if (Recomp.TakePendingResume(0x020BE1BEu)) goto L_020BE1BE;
                if (Recomp.TakePendingResume(0x020BE1D0u)) goto L_020BE1D0;
                if (Recomp.TakePendingResume(0x020BE1D4u)) goto L_020BE1D4;
                if (Recomp.TakePendingResume(0x020BE1D8u)) goto L_020BE1D8;
                if (Recomp.TakePendingResume(0x020BE1EAu)) goto L_020BE1EA;
                if (Recomp.TakePendingResume(0x020BE1EEu)) goto L_020BE1EE;
                if (Recomp.TakePendingResume(0x020BE1F0u)) goto L_020BE1F0;
                if (Recomp.TakePendingResume(0x020BE1F4u)) goto L_020BE1F4;
                if (Recomp.TakePendingResume(0x020BE1FCu)) goto L_020BE1FC;
                if (Recomp.TakePendingResume(0x020BE210u)) goto L_020BE210;
                if (Recomp.TakePendingResume(0x020BE22Au)) goto L_020BE22A;
                if (Recomp.TakePendingResume(0x020BE23Eu)) goto L_020BE23E;
                if (Recomp.TakePendingResume(0x020BE248u)) goto L_020BE248;
                if (Recomp.TakePendingResume(0x020BE252u)) goto L_020BE252;
                if (Recomp.TakePendingResume(0x020BE25Cu)) goto L_020BE25C;
                if (Recomp.TakePendingResume(0x020BE266u)) goto L_020BE266;
                if (Recomp.TakePendingResume(0x020BE270u)) goto L_020BE270;
                if (Recomp.TakePendingResume(0x020BE27Au)) goto L_020BE27A;
                if (Recomp.TakePendingResume(0x020BE286u)) goto L_020BE286;
                if (Recomp.TakePendingResume(0x020BE298u)) goto L_020BE298;
                if (Recomp.TakePendingResume(0x020BE29Cu)) goto L_020BE29C;
                if (Recomp.TakePendingResume(0x020BE2A0u)) goto L_020BE2A0;
                if (Recomp.TakePendingResume(0x020BE2B2u)) goto L_020BE2B2;
                if (Recomp.TakePendingResume(0x020BE2B6u)) goto L_020BE2B6;
                if (Recomp.TakePendingResume(0x020BE2BAu)) goto L_020BE2BA;
                if (Recomp.TakePendingResume(0x020BE2CCu)) goto L_020BE2CC;
                if (Recomp.TakePendingResume(0x020BE2D0u)) goto L_020BE2D0;
                if (Recomp.TakePendingResume(0x020BE2D2u)) goto L_020BE2D2;
                if (Recomp.TakePendingResume(0x020BE2DAu)) goto L_020BE2DA;
                if (Recomp.TakePendingResume(0x020BE2EEu)) goto L_020BE2EE;
                if (Recomp.TakePendingResume(0x020BE308u)) goto L_020BE308;
                if (Recomp.TakePendingResume(0x020BE31Cu)) goto L_020BE31C;
                if (Recomp.TakePendingResume(0x020BE326u)) goto L_020BE326;
                if (Recomp.TakePendingResume(0x020BE330u)) goto L_020BE330;
                if (Recomp.TakePendingResume(0x020BE33Au)) goto L_020BE33A;
                if (Recomp.TakePendingResume(0x020BE344u)) goto L_020BE344;
                if (Recomp.TakePendingResume(0x020BE34Eu)) goto L_020BE34E;
                if (Recomp.TakePendingResume(0x020BE358u)) goto L_020BE358;
                if (Recomp.TakePendingResume(0x020BE364u)) goto L_020BE364;
                if (Recomp.TakePendingResume(0x020BE376u)) goto L_020BE376;
                if (Recomp.TakePendingResume(0x020BE37Au)) goto L_020BE37A;
                if (Recomp.TakePendingResume(0x020BE37Eu)) goto L_020BE37E;
                if (Recomp.TakePendingResume(0x020BE390u)) goto L_020BE390;
                if (Recomp.TakePendingResume(0x020BE394u)) goto L_020BE394;
                if (Recomp.TakePendingResume(0x020BE398u)) goto L_020BE398;
                if (Recomp.TakePendingResume(0x020BE3AAu)) goto L_020BE3AA;
                if (Recomp.TakePendingResume(0x020BE3AEu)) goto L_020BE3AE;
                if (Recomp.TakePendingResume(0x020BE3B0u)) goto L_020BE3B0;
                if (Recomp.TakePendingResume(0x020BE3B2u)) goto L_020BE3B2;
                if (Recomp.TakePendingResume(0x020BE3BAu)) goto L_020BE3BA;
                if (Recomp.TakePendingResume(0x020BE3C8u)) goto L_020BE3C8;
                if (Recomp.TakePendingResume(0x020BE3DCu)) goto L_020BE3DC;
                if (Recomp.TakePendingResume(0x020BE424u)) goto L_020BE424;
                if (Recomp.TakePendingResume(0x020BE42Eu)) goto L_020BE42E;
                if (Recomp.TakePendingResume(0x020BE438u)) goto L_020BE438;
                if (Recomp.TakePendingResume(0x020BE442u)) goto L_020BE442;
                if (Recomp.TakePendingResume(0x020BE44Cu)) goto L_020BE44C;
                if (Recomp.TakePendingResume(0x020BE456u)) goto L_020BE456;
                if (Recomp.TakePendingResume(0x020BE460u)) goto L_020BE460;
                if (Recomp.TakePendingResume(0x020BE46Au)) goto L_020BE46A;
                if (Recomp.TakePendingResume(0x020BE476u)) goto L_020BE476;
                if (Recomp.TakePendingResume(0x020BE488u)) goto L_020BE488;
                if (Recomp.TakePendingResume(0x020BE48Cu)) goto L_020BE48C;
                if (Recomp.TakePendingResume(0x020BE490u)) goto L_020BE490;
                if (Recomp.TakePendingResume(0x020BE4A2u)) goto L_020BE4A2;
                if (Recomp.TakePendingResume(0x020BE4A6u)) goto L_020BE4A6;
                if (Recomp.TakePendingResume(0x020BE4AAu)) goto L_020BE4AA;
                if (Recomp.TakePendingResume(0x020BE4BCu)) goto L_020BE4BC;
                if (Recomp.TakePendingResume(0x020BE4C0u)) goto L_020BE4C0;
                if (Recomp.TakePendingResume(0x020BE4C2u)) goto L_020BE4C2;
                if (Recomp.TakePendingResume(0x020BE4C4u)) goto L_020BE4C4;
            }
            // Charges the fetch cost of the opening instructions up front, split by 32-byte
            // aligned address: 12 at 0x020BE0C0, 16 at 0x020BE0E0 and 1 at 0x020BE100, plus one
            // extra cycle. Each later block charges its own fetches the same way as it runs.
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BE0C0u, 12, true)
                + CPUTiming.FetchCycles(0x020BE0E0u, 16, true)
                + CPUTiming.FetchCycles(0x020BE100u, 1, true);
            Recomp.NoteBlock(ctx, 0x020BE0C8u);
            // Once the running cycle count has reached the scheduler's next event, pending events
            // are handled here, before the prologue writes anything to the stack.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020BE0C8u);
            // Pushes R4, R5, R6, R7 and LR as five words at ascending addresses below the old SP,
            // in the layout of a Thumb PUSH {R4-R7,LR}. The epilogue reads the same five slots
            // back in the same order.
            uint __old_sp = ctx.R13;
            uint __new_sp = __old_sp - 0x14;
            NTRModern.ARM9.Memory.Write32(__new_sp, ctx.R4);
            NTRModern.ARM9.Memory.Write32(__new_sp + 4, ctx.R5);
            NTRModern.ARM9.Memory.Write32(__new_sp + 8, ctx.R6);
            NTRModern.ARM9.Memory.Write32(__new_sp + 12, ctx.R7);
            NTRModern.ARM9.Memory.Write32(__new_sp + 16, ctx.R14);
            // Five back-to-back stores to consecutive addresses cost less than five separate ones,
            // so the sequential saving is subtracted from the cycles already charged.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__new_sp, 5, true);
            ctx.R13 = __old_sp - 20;
            // Opens 68 bytes of locals. From here on, SP+0 holds R1, SP+4 the selector,
            // SP+8..SP+44 scratch words built by negation, SP+48 and SP+52 the two cached words,
            // SP+56..SP+67 the three-word copy, SP+68..SP+87 the saved registers, and SP+88/SP+92
            // the caller's two stack arguments.
            ctx.R13 -= 68;
            // R7 keeps the incoming object pointer for the whole body. It is read at +16, +20, +28
            // and +36, and R7 is restored from the stack only in the epilogue.
            ctx.R7 = ctx.R0;
            // R1 is parked at SP+0 because every FUN_02038B10 call in all four blocks reloads its
            // first argument from this slot.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
            // SP+92 is the caller's second stack argument (68 locals + 20 saved bytes + 4). It is
            // loaded into R3 for each FUN_01FFB12C call.
            ctx.R0 = Loads.Word(ctx.R13 + 92);
            // R1 becomes the pointer stored at object+20; its word at offset 0 is cached at SP+52
            // and its word at offset 8 at SP+48.
            ctx.R1 = Loads.Word(ctx.R7 + 20);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 92, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R1);
            // The selector is saved at SP+4 because R2 is reused as the copy source next. It is
            // read again at L_020BE10A after the optional adjustment.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R2);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 52, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R1 + 8);
            // R2 now points at the caller's three words, which are copied into SP+56..SP+67.
            ctx.R2 = ctx.R3;
            // R12 keeps the word from offset 8 so the bit-4 adjustment below can subtract it
            // without a reload.
            ctx.R12 = ctx.R0;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 48, ctx.R0);
            // Builds in R6 the complement of the object's halfword at +28, limited to 16 bits by
            // shifting up and back down. For example, 0x0005 becomes 0xFFFFFFFA, then 0xFFFA0000,
            // then 0x0000FFFA. The slot tests below AND each slot's halfword with R6, so only bits
            // that are clear at object+28 can trigger a hit.
            ctx.R0 = Loads.Halfword(ctx.R7 + 28);
            ctx.R3 = ctx.R13 + 56;
            // R4 is the caller's first stack argument (SP+88). Every slot address in the four
            // blocks is an offset from it: +4, +20/+24, +40/+44 and +60/+64.
            ctx.R4 = Loads.Word(ctx.R13 + 88);
            ctx.R0 = ~ctx.R0;
            ctx.R0 = ctx.R0 << 16;
            ctx.R6 = ctx.R0 >> 16;
            {
                // Copies the first two words from R3 with a two-word load and charges them as one
                // sequential burst. The third word follows separately after both pointers have
                // moved on by 8.
                uint __addr = ctx.R2;
                ctx.R0 = NTRModern.ARM9.Memory.Read32(__addr);
                ctx.R1 = NTRModern.ARM9.Memory.Read32(__addr + 4);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, false);
            }
            ctx.R2 = ctx.R2 + 8;
            {
                uint __addr = ctx.R3;
                NTRModern.ARM9.Memory.Write32(__addr, ctx.R0);
                NTRModern.ARM9.Memory.Write32(__addr + 4, ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, true);
            }
            ctx.R3 = ctx.R3 + 8;
            ctx.R0 = Loads.Word(ctx.R2);
            // R5 collects the result mask and starts at 0. It stays 0 on the path taken when the
            // selector is above 3.
            ctx.R5 = 0;
            NTRModern.ARM9.Memory.Write32(ctx.R3, ctx.R0);
            // Shifting the zero-extended halfword at object+36 left by 27 and right by 31 leaves
            // only its bit 4. For example, 0x0013 gives 0x98000000, then 1. If that bit is clear,
            // the copied third word is left as is.
            ctx.R0 = Loads.Halfword(ctx.R7 + 36);
            ctx.R0 = ctx.R0 << 27;
            ctx.R0 = ctx.R0 >> 31;
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE10Au, true);
            else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE100u, 4, true);
                // Subtracts the cached offset-8 word from the third copied word at SP+64 in place,
                // so every later use of SP+56 sees the adjusted value.
                ctx.R0 = Loads.Word(ctx.R13 + 64);
                ctx.R1 = ctx.R12;
                ctx.R0 = ctx.R0 - ctx.R1;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 64, ctx.R0);
            }
        L_020BE10A:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE100u, 3, true);
            // Reloads the selector saved at SP+4. R0 was overwritten while the frame was being
            // built.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            {
                uint __a = ctx.R0;
                uint __b = 3;
                uint __diff = __a - __b;
                ctx.Z = __diff == 0;
                ctx.C = __a >= __b;
            }
            // C set and Z clear after subtracting 3 means the unsigned selector is greater than 3.
            // Both 5 and 0xFFFFFFFF take this exit, while 3 gives C and Z both set and falls
            // through. The exit leaves R5 at 0, so the routine returns 0.
            if (ctx.C && !ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE1EEu, true);
                goto L_020BE1EE;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE100u, 6, true);
            // Doubles the selector to index halfword entries in a table at 0x020BE116 + 6 +
            // 2*index. Selector 2, for example, reads the halfword at 0x020BE120.
            ctx.R0 = ctx.R0 + ctx.R0;
            ctx.R0 = ctx.R0 + 0x020BE116u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6);
            // Sign-extends the 16-bit table entry with a left shift and an arithmetic right shift,
            // so a stored 0xFFF0 would give -16 and a backward jump.
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            {
                // The branch target is the fixed base 0x020BE11E plus the signed entry. The switch
                // accepts only the four block starts, and any other sum throws SwitchError naming
                // this routine and the dispatch address.
                uint __newTarget = 0x020BE11Eu + ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__newTarget, true);
                switch (__newTarget & ~1u) {
                    case 0x020BE124u:
                        goto L_020BE124;
                    case 0x020BE1F4u:
                        goto L_020BE1F4;
                    case 0x020BE2D2u:
                        goto L_020BE2D2;
                    case 0x020BE3B2u:
                        goto L_020BE3B2;
                }
                throw Recomp.SwitchError("FUN_020BE0C8", 0x020BE11Au, __newTarget);
            }
        // First selector block. It passes the slot at R4+4 and the adjusted copy at SP+56 to
        // FUN_02029164. The flags set by the add are overwritten before anything reads them.
        L_020BE124:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE120u, 4, true);
            {
                uint __a = ctx.R4;
                uint __b = 4;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
            }
            ctx.R1 = ctx.R13 + 56;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164u, false);
            // R14 gets the return address with bit 0 set so the callee returns in Thumb state. The
            // call site is pushed as active around the call. If the callee ends in an unwind that
            // TryResumeAt does not claim for this site, the routine returns at once, leaving its
            // frame in emulated memory for a later resume.
            ctx.R14 = 0x020BE12Du;
            Recomp.PushActiveCall(0x020BE12Cu);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE12Cu))
                return;
        L_020BE12C:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE120u, 7, true);
            ctx.R0 = ctx.R4;
            // Each word constant below is charged as a read from its literal slot (0x020BE3E4,
            // 0x020BE3E8, and so on), so the literal addresses must stay in step with the
            // constants they sit beside.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BE3E4u);
            ctx.R1 = 0x0210C9CC;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BE3E8u);
            ctx.R2 = 0x0210C9C0;
            {
                uint __a = ctx.R0;
                uint __b = 24;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
            }
            ctx.R3 = ctx.R13 + 48;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020290D4u, false);
            ctx.R14 = 0x020BE13Bu;
            Recomp.PushActiveCall(0x020BE13Au);
            Funcs.FUN_020290D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE13Au))
                return;
        L_020BE13A:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE120u, 3, true)
                + CPUTiming.FetchCycles(0x020BE140u, 7, true);
            // Stores the two's-complement negation of the cached offset-0 word at SP+44. For
            // example, 5 becomes 0xFFFFFFFB. A pointer to it becomes R1 for the second
            // FUN_020290D4 call.
            ctx.R0 = Loads.Word(ctx.R13 + 52);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BE3ECu);
            ctx.R2 = 0x0210CA04;
            ctx.R0 = 0 - ctx.R0;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 44, ctx.R0);
            ctx.R0 = ctx.R4;
            {
                uint __a = ctx.R0;
                uint __b = 44;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
            }
            ctx.R1 = ctx.R13 + 44;
            ctx.R3 = ctx.R13 + 48;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020290D4u, false);
            ctx.R14 = 0x020BE14Fu;
            Recomp.PushActiveCall(0x020BE14Eu);
            Funcs.FUN_020290D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE14Eu))
                return;
        L_020BE14E:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE140u, 7, true);
            ctx.R0 = ctx.R4;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BE3F0u);
            ctx.R2 = 0x0210C9C8;
            {
                uint __a = ctx.R0;
                uint __b = 64;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
            }
            ctx.R1 = ctx.R13 + 52;
            ctx.R3 = ctx.R13 + 48;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020290D4u, false);
            ctx.R14 = 0x020BE15Du;
            Recomp.PushActiveCall(0x020BE15Cu);
            Funcs.FUN_020290D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE15Cu))
                return;
        L_020BE15C:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE140u, 2, true)
                + CPUTiming.FetchCycles(0x020BE160u, 3, true);
            ctx.R1 = ctx.R4;
            // R0 is reloaded from SP+0 before each FUN_02038B10 call instead of being kept in a
            // register. R4 is relied on to survive the calls, since R4–R7 were saved for this
            // routine's own use. The three calls take slots R4+24, R4+44 and R4+64, in that order.
            ctx.R0 = Loads.Word(ctx.R13);
            {
                uint __a = ctx.R1;
                uint __b = 24;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R1 = __sum;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B10u, true);
            ctx.R14 = 0x020BE167u;
            Recomp.PushActiveCall(0x020BE166u);
            Funcs.FUN_02038B10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE166u))
                return;
        L_020BE166:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE160u, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = Loads.Word(ctx.R13);
            {
                uint __a = ctx.R1;
                uint __b = 44;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R1 = __sum;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B10u, true);
            ctx.R14 = 0x020BE171u;
            Recomp.PushActiveCall(0x020BE170u);
            Funcs.FUN_02038B10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE170u))
                return;
        L_020BE170:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE160u, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = Loads.Word(ctx.R13);
            {
                uint __a = ctx.R1;
                uint __b = 64;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R1 = __sum;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B10u, true);
            ctx.R14 = 0x020BE17Bu;
            Recomp.PushActiveCall(0x020BE17Au);
            Funcs.FUN_02038B10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE17Au))
                return;
        L_020BE17A:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE160u, 3, true)
                + CPUTiming.FetchCycles(0x020BE180u, 2, true);
            // Next, FUN_0203BFD8 runs on the same three slots (R4+24, +44, +64), each time with
            // the adjusted three-word copy at SP+56 in R1.
            ctx.R0 = ctx.R4;
            {
                uint __a = ctx.R0;
                uint __b = 24;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
                ctx.R1 = ctx.R13 + 56;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BFD8u, true);
            ctx.R14 = 0x020BE185u;
            Recomp.PushActiveCall(0x020BE184u);
            Funcs.FUN_0203BFD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE184u))
                return;
        L_020BE184:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE180u, 5, true);
            ctx.R0 = ctx.R4;
            {
                uint __a = ctx.R0;
                uint __b = 44;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
                ctx.R1 = ctx.R13 + 56;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BFD8u, true);
            ctx.R14 = 0x020BE18Fu;
            Recomp.PushActiveCall(0x020BE18Eu);
            Funcs.FUN_0203BFD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE18Eu))
                return;
        L_020BE18E:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE180u, 5, true);
            ctx.R0 = ctx.R4;
            {
                uint __a = ctx.R0;
                uint __b = 64;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
                ctx.R1 = ctx.R13 + 56;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BFD8u, true);
            ctx.R14 = 0x020BE199u;
            Recomp.PushActiveCall(0x020BE198u);
            Funcs.FUN_0203BFD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE198u))
                return;
        L_020BE198:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE180u, 4, true)
                + CPUTiming.FetchCycles(0x020BE1A0u, 2, true);
            // FUN_01FFB12C receives the object's word at +16, the slot base R4, the constant 4,
            // and the caller's second stack argument. The add of zero sets only C and V; N and Z
            // come from the move of 4 that follows.
            ctx.R0 = Loads.Word(ctx.R7 + 16);
            ctx.R3 = Loads.Word(ctx.R13 + 92);
            {
                uint __a = ctx.R4;
                uint __b = 0;
                uint __sum = __a + __b;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R1 = __sum;
            }
            {
                uint __a = 4u;
                ctx.N = (int)__a < 0;
                ctx.Z = __a == 0;
                ctx.R2 = __a;
            }
            // This call is charged a flat 2 cycles instead of JumpCycles for its target, and the
            // same holds in all four blocks.
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 0x020BE1A5u;
            Recomp.PushActiveCall(0x020BE1A4u);
            Funcs.FUN_01FFB12C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE1A4u))
                return;
        L_020BE1A4:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE1A0u, 5, true);
            // Tests the first slot's halfword at R4+20 against the mask in R6. With R6 = 0xFFFA, a
            // halfword of 0x0008 gives a nonzero result and jumps straight to setting the bit. A
            // halfword of 0x0004 gives 0 and falls through to ask FUN_020BE4CC instead.
            ctx.R0 = Loads.Halfword(ctx.R4 + 20);
            ctx.R0 = ctx.R0 & ctx.R6;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE1BAu, true);
                goto L_020BE1BA;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE1A0u, 4, true);
            ctx.R0 = ctx.R4;
            {
                uint __a = ctx.R0;
                uint __b = 20;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE4CCu, true);
            ctx.R14 = 0x020BE1B7u;
            Recomp.PushActiveCall(0x020BE1B6u);
            // FUN_020BE4CC gets the slot address R4+20. A nonzero return falls into L_020BE1BA and
            // sets bit 1; zero jumps past it.
            Funcs.FUN_020BE4CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE1B6u))
                return;
        L_020BE1B6:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE1A0u, 2, true);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE1BEu, true);
                goto L_020BE1BE;
            }
        L_020BE1BA:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE1A0u, 2, true);
            // In this block the R4+20 slot maps to result bit 1.
            ctx.R0 = 1;
            ctx.R5 = ctx.R5 | ctx.R0;
        L_020BE1BE:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE1A0u, 1, true)
                + CPUTiming.FetchCycles(0x020BE1C0u, 4, true);
            // Second slot at R4+40, same test: a masked halfword hit or a nonzero FUN_020BE4CC
            // return sets bit 2.
            ctx.R0 = Loads.Halfword(ctx.R4 + 40);
            ctx.R0 = ctx.R0 & ctx.R6;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE1D4u, true);
                goto L_020BE1D4;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE1C0u, 4, true);
            ctx.R0 = ctx.R4;
            {
                uint __a = ctx.R0;
                uint __b = 40;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE4CCu, true);
            ctx.R14 = 0x020BE1D1u;
            Recomp.PushActiveCall(0x020BE1D0u);
            Funcs.FUN_020BE4CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE1D0u))
                return;
        L_020BE1D0:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE1C0u, 2, true);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE1D8u, true);
                goto L_020BE1D8;
            }
        L_020BE1D4:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE1C0u, 2, true);
            ctx.R0 = 2;
            ctx.R5 = ctx.R5 | ctx.R0;
        L_020BE1D8:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE1C0u, 4, true)
                + CPUTiming.FetchCycles(0x020BE1E0u, 1, true);
            // Third slot at R4+60. A masked hit goes to L_020BE1F0, which sets bit 8, so this
            // block's mask uses only 1, 2 and 8, giving 11 at most.
            ctx.R0 = Loads.Halfword(ctx.R4 + 60);
            ctx.R0 = ctx.R0 & ctx.R6;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE1F0u, true);
                goto L_020BE1F0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE1E0u, 4, true);
            // R4 is moved to the slot itself rather than offset in R0 alone. Nothing after this
            // point reads R4 before the epilogue restores it.
            ctx.R4 = ctx.R4 + 60;
            {
                uint __a = ctx.R4;
                uint __b = 0;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE4CCu, true);
            ctx.R14 = 0x020BE1EBu;
            Recomp.PushActiveCall(0x020BE1EAu);
            Funcs.FUN_020BE4CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE1EAu))
                return;
        L_020BE1EA:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE1E0u, 2, true);
            ctx.Z = ctx.R0 == 0;
            // A nonzero return also sets bit 8 through L_020BE1F0. Zero falls into L_020BE1EE and
            // returns with only the bits set so far.
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE1F0u, true);
                goto L_020BE1F0;
            }
        L_020BE1EE:;
            // Shared exit with no further bit. It is reached when the selector is above 3 and when
            // the first block's third slot misses, and it jumps to the epilogue.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE1E0u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE4C4u, true);
            goto L_020BE4C4;
        L_020BE1F0:;
            // Sets bit 8 and falls to the shared OR at L_020BE4C2. The first block reaches it
            // directly, and the third block via L_020BE3B0. Being a branch target, it records the
            // block and checks for due scheduler events before the OR.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE1E0u, 2, true);
            Recomp.NoteBlock(ctx, 0x020BE1F0u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020BE1F0u);
            ctx.R0 = 8;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE4C2u, true);
            goto L_020BE4C2;
        L_020BE1F4:;
            // Second selector block. It opens with the same FUN_02029164 call on R4+4 and SP+56;
            // only the arguments of the FUN_020290D4 calls and the bit order differ from the first
            // block.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE1E0u, 4, true);
            {
                uint __a = ctx.R4;
                uint __b = 4;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
                ctx.R1 = ctx.R13 + 56;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164u, false);
            ctx.R14 = 0x020BE1FDu;
            Recomp.PushActiveCall(0x020BE1FCu);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE1FCu))
                return;
        L_020BE1FC:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE1E0u, 2, true)
                + CPUTiming.FetchCycles(0x020BE200u, 8, true);
            // Stores the negated offset-0 word at SP+40 for R1. R2 and R3 are both address
            // constants here, so this call gets no stack pointer in R3.
            ctx.R0 = Loads.Word(ctx.R13 + 52);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BE3F4u);
            ctx.R2 = 0x0210C9BC;
            ctx.R0 = 0 - ctx.R0;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 40, ctx.R0);
            ctx.R0 = ctx.R4;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BE3F8u);
            ctx.R3 = 0x0210C9B8;
            {
                uint __a = ctx.R0;
                uint __b = 24;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
            }
            ctx.R1 = ctx.R13 + 40;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020290D4u, false);
            ctx.R14 = 0x020BE211u;
            Recomp.PushActiveCall(0x020BE210u);
            Funcs.FUN_020290D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE210u))
                return;
        L_020BE210:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE200u, 8, true)
                + CPUTiming.FetchCycles(0x020BE220u, 5, true);
            // Builds two negated words, the offset-8 word at SP+32 and the offset-0 word at SP+36.
            // The R4+44 call gets SP+36 in R1 and SP+32 in R3, with a constant in R2.
            ctx.R0 = Loads.Word(ctx.R13 + 48);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BE3FCu);
            ctx.R2 = 0x0210C9D8;
            ctx.R0 = 0 - ctx.R0;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 32, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 52);
            ctx.R1 = ctx.R13 + 36;
            ctx.R0 = 0 - ctx.R0;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 36, ctx.R0);
            ctx.R0 = ctx.R4;
            {
                uint __a = ctx.R0;
                uint __b = 44;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
            }
            ctx.R3 = ctx.R13 + 32;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020290D4u, false);
            ctx.R14 = 0x020BE22Bu;
            Recomp.PushActiveCall(0x020BE22Au);
            Funcs.FUN_020290D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE22Au))
                return;
        L_020BE22A:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE220u, 10, true);
            // Negated offset-0 word at SP+28 for R1. R3 returns to SP+48, the un-negated offset-8
            // word, for the R4+64 call.
            ctx.R0 = Loads.Word(ctx.R13 + 52);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BE400u);
            ctx.R2 = 0x0210C9DC;
            ctx.R0 = 0 - ctx.R0;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 28, ctx.R0);
            ctx.R0 = ctx.R4;
            {
                uint __a = ctx.R0;
                uint __b = 64;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
                ctx.R1 = ctx.R13 + 28;
            }
            ctx.R3 = ctx.R13 + 48;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020290D4u, false);
            ctx.R14 = 0x020BE23Fu;
            Recomp.PushActiveCall(0x020BE23Eu);
            Funcs.FUN_020290D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE23Eu))
                return;
        L_020BE23E:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE220u, 1, true)
                + CPUTiming.FetchCycles(0x020BE240u, 4, true);
            // Same FUN_02038B10 and FUN_0203BFD8 sequence over slots +24, +44 and +64 as in the
            // first block, with R0 reloaded from SP+0 each time.
            ctx.R1 = ctx.R4;
            ctx.R0 = Loads.Word(ctx.R13);
            {
                uint __a = ctx.R1;
                uint __b = 24;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R1 = __sum;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B10u, true);
            ctx.R14 = 0x020BE249u;
            Recomp.PushActiveCall(0x020BE248u);
            Funcs.FUN_02038B10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE248u))
                return;
        L_020BE248:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE240u, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = Loads.Word(ctx.R13);
            {
                uint __a = ctx.R1;
                uint __b = 44;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R1 = __sum;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B10u, true);
            ctx.R14 = 0x020BE253u;
            Recomp.PushActiveCall(0x020BE252u);
            Funcs.FUN_02038B10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE252u))
                return;
        L_020BE252:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE240u, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = Loads.Word(ctx.R13);
            {
                uint __a = ctx.R1;
                uint __b = 64;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R1 = __sum;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B10u, true);
            ctx.R14 = 0x020BE25Du;
            Recomp.PushActiveCall(0x020BE25Cu);
            Funcs.FUN_02038B10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE25Cu))
                return;
        L_020BE25C:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE240u, 2, true)
                + CPUTiming.FetchCycles(0x020BE260u, 3, true);
            ctx.R0 = ctx.R4;
            {
                uint __a = ctx.R0;
                uint __b = 24;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
                ctx.R1 = ctx.R13 + 56;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BFD8u, true);
            ctx.R14 = 0x020BE267u;
            Recomp.PushActiveCall(0x020BE266u);
            Funcs.FUN_0203BFD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE266u))
                return;
        L_020BE266:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE260u, 5, true);
            ctx.R0 = ctx.R4;
            {
                uint __a = ctx.R0;
                uint __b = 44;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
                ctx.R1 = ctx.R13 + 56;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BFD8u, true);
            ctx.R14 = 0x020BE271u;
            Recomp.PushActiveCall(0x020BE270u);
            Funcs.FUN_0203BFD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE270u))
                return;
        L_020BE270:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE260u, 5, true);
            ctx.R0 = ctx.R4;
            {
                uint __a = ctx.R0;
                uint __b = 64;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
                ctx.R1 = ctx.R13 + 56;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BFD8u, true);
            ctx.R14 = 0x020BE27Bu;
            Recomp.PushActiveCall(0x020BE27Au);
            Funcs.FUN_0203BFD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE27Au))
                return;
        L_020BE27A:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE260u, 3, true)
                + CPUTiming.FetchCycles(0x020BE280u, 3, true);
            // Same FUN_01FFB12C call as the first block, with the same argument sources and flat
            // 2-cycle charge.
            ctx.R0 = Loads.Word(ctx.R7 + 16);
            ctx.R3 = Loads.Word(ctx.R13 + 92);
            {
                uint __a = ctx.R4;
                uint __b = 0;
                uint __sum = __a + __b;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R1 = __sum;
            }
            {
                uint __a = 4u;
                ctx.N = (int)__a < 0;
                ctx.Z = __a == 0;
                ctx.R2 = __a;
            }
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 0x020BE287u;
            Recomp.PushActiveCall(0x020BE286u);
            Funcs.FUN_01FFB12C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE286u))
                return;
        L_020BE286:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE280u, 5, true);
            // In this block the R4+20 slot maps to bit 2 rather than bit 1.
            ctx.R0 = Loads.Halfword(ctx.R4 + 20);
            ctx.R0 = ctx.R0 & ctx.R6;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE29Cu, true);
                goto L_020BE29C;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE280u, 4, true);
            ctx.R0 = ctx.R4;
            {
                uint __a = ctx.R0;
                uint __b = 20;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE4CCu, true);
            ctx.R14 = 0x020BE299u;
            Recomp.PushActiveCall(0x020BE298u);
            Funcs.FUN_020BE4CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE298u))
                return;
        L_020BE298:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE280u, 2, true);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE2A0u, true);
                goto L_020BE2A0;
            }
        L_020BE29C:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE280u, 2, true);
            ctx.R0 = 2;
            ctx.R5 = ctx.R5 | ctx.R0;
        L_020BE2A0:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE2A0u, 5, true);
            // The R4+40 slot maps to bit 4 here.
            ctx.R0 = Loads.Halfword(ctx.R4 + 40);
            ctx.R0 = ctx.R0 & ctx.R6;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE2B6u, true);
                goto L_020BE2B6;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE2A0u, 4, true);
            ctx.R0 = ctx.R4;
            {
                uint __a = ctx.R0;
                uint __b = 40;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE4CCu, true);
            ctx.R14 = 0x020BE2B3u;
            Recomp.PushActiveCall(0x020BE2B2u);
            Funcs.FUN_020BE4CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE2B2u))
                return;
        L_020BE2B2:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE2A0u, 2, true);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE2BAu, true);
                goto L_020BE2BA;
            }
        L_020BE2B6:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE2A0u, 2, true);
            ctx.R0 = 4;
            ctx.R5 = ctx.R5 | ctx.R0;
        L_020BE2BA:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE2A0u, 3, true)
                + CPUTiming.FetchCycles(0x020BE2C0u, 2, true);
            // The R4+60 slot maps to bit 1 here, set through L_020BE2D0 and L_020BE4C0. A miss
            // goes to L_020BE3AE and leaves it clear, so this block returns 7 at most (2|4|1).
            ctx.R0 = Loads.Halfword(ctx.R4 + 60);
            ctx.R0 = ctx.R0 & ctx.R6;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE2D0u, true);
                goto L_020BE2D0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE2C0u, 4, true);
            ctx.R4 = ctx.R4 + 60;
            {
                uint __a = ctx.R4;
                uint __b = 0;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE4CCu, true);
            ctx.R14 = 0x020BE2CDu;
            Recomp.PushActiveCall(0x020BE2CCu);
            Funcs.FUN_020BE4CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE2CCu))
                return;
        L_020BE2CC:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE2C0u, 2, true);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE3AEu, true);
                goto L_020BE3AE;
            }
        L_020BE2D0:;
            // Jumps to the shared bit-1 setter at L_020BE4C0, which the fourth block also uses for
            // its third slot.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE2C0u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE4C0u, true);
            goto L_020BE4C0;
        L_020BE2D2:;
            // Third selector block. Same opening call on R4+4 with the adjusted copy at SP+56.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE2C0u, 4, true);
            {
                uint __a = ctx.R4;
                uint __b = 4;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
                ctx.R1 = ctx.R13 + 56;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164u, false);
            ctx.R14 = 0x020BE2DBu;
            Recomp.PushActiveCall(0x020BE2DAu);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE2DAu))
                return;
        L_020BE2DA:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE2C0u, 3, true)
                + CPUTiming.FetchCycles(0x020BE2E0u, 7, true);
            // Negated offset-8 word at SP+24 goes in R3. R1 and R2 are both constants for the
            // R4+24 call.
            ctx.R0 = Loads.Word(ctx.R13 + 48);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BE404u);
            ctx.R1 = 0x0210C9B0;
            ctx.R0 = 0 - ctx.R0;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 24, ctx.R0);
            ctx.R0 = ctx.R4;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BE408u);
            ctx.R2 = 0x0210C9C4;
            {
                uint __a = ctx.R0;
                uint __b = 24;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
            }
            ctx.R3 = ctx.R13 + 24;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020290D4u, false);
            ctx.R14 = 0x020BE2EFu;
            Recomp.PushActiveCall(0x020BE2EEu);
            Funcs.FUN_020290D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE2EEu))
                return;
        L_020BE2EE:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE2E0u, 9, true)
                + CPUTiming.FetchCycles(0x020BE300u, 4, true);
            // Negated offset-8 word at SP+16 (R3) and negated offset-0 word at SP+20 (R1) for the
            // R4+44 call.
            ctx.R0 = Loads.Word(ctx.R13 + 48);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BE40Cu);
            ctx.R2 = 0x0210C9B4;
            ctx.R0 = 0 - ctx.R0;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 52);
            ctx.R1 = ctx.R13 + 20;
            ctx.R0 = 0 - ctx.R0;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 = ctx.R4;
            {
                uint __a = ctx.R0;
                uint __b = 44;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
            }
            ctx.R3 = ctx.R13 + 16;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020290D4u, false);
            ctx.R14 = 0x020BE309u;
            Recomp.PushActiveCall(0x020BE308u);
            Funcs.FUN_020290D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE308u))
                return;
        L_020BE308:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE300u, 10, true);
            // Negated offset-8 word at SP+12 in R3, with the plain offset-0 word at SP+52 in R1,
            // for the R4+64 call.
            ctx.R0 = Loads.Word(ctx.R13 + 48);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BE410u);
            ctx.R2 = 0x0210CA1C;
            ctx.R0 = 0 - ctx.R0;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = ctx.R4;
            {
                uint __a = ctx.R0;
                uint __b = 64;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
                ctx.R1 = ctx.R13 + 52;
            }
            ctx.R3 = ctx.R13 + 12;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020290D4u, false);
            ctx.R14 = 0x020BE31Du;
            Recomp.PushActiveCall(0x020BE31Cu);
            Funcs.FUN_020290D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE31Cu))
                return;
        L_020BE31C:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE300u, 2, true)
                + CPUTiming.FetchCycles(0x020BE320u, 3, true);
            // Same three FUN_02038B10 calls, then the three FUN_0203BFD8 calls and FUN_01FFB12C,
            // with the same argument sources as in the other blocks.
            ctx.R1 = ctx.R4;
            ctx.R0 = Loads.Word(ctx.R13);
            {
                uint __a = ctx.R1;
                uint __b = 24;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R1 = __sum;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B10u, true);
            ctx.R14 = 0x020BE327u;
            Recomp.PushActiveCall(0x020BE326u);
            Funcs.FUN_02038B10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE326u))
                return;
        L_020BE326:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE320u, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = Loads.Word(ctx.R13);
            {
                uint __a = ctx.R1;
                uint __b = 44;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R1 = __sum;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B10u, true);
            ctx.R14 = 0x020BE331u;
            Recomp.PushActiveCall(0x020BE330u);
            Funcs.FUN_02038B10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE330u))
                return;
        L_020BE330:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE320u, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = Loads.Word(ctx.R13);
            {
                uint __a = ctx.R1;
                uint __b = 64;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R1 = __sum;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B10u, true);
            ctx.R14 = 0x020BE33Bu;
            Recomp.PushActiveCall(0x020BE33Au);
            Funcs.FUN_02038B10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE33Au))
                return;
        L_020BE33A:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE320u, 3, true)
                + CPUTiming.FetchCycles(0x020BE340u, 2, true);
            ctx.R0 = ctx.R4;
            {
                uint __a = ctx.R0;
                uint __b = 24;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
                ctx.R1 = ctx.R13 + 56;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BFD8u, true);
            ctx.R14 = 0x020BE345u;
            Recomp.PushActiveCall(0x020BE344u);
            Funcs.FUN_0203BFD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE344u))
                return;
        L_020BE344:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE340u, 5, true);
            ctx.R0 = ctx.R4;
            {
                uint __a = ctx.R0;
                uint __b = 44;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
                ctx.R1 = ctx.R13 + 56;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BFD8u, true);
            ctx.R14 = 0x020BE34Fu;
            Recomp.PushActiveCall(0x020BE34Eu);
            Funcs.FUN_0203BFD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE34Eu))
                return;
        L_020BE34E:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE340u, 5, true);
            ctx.R0 = ctx.R4;
            {
                uint __a = ctx.R0;
                uint __b = 64;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
                ctx.R1 = ctx.R13 + 56;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BFD8u, true);
            ctx.R14 = 0x020BE359u;
            Recomp.PushActiveCall(0x020BE358u);
            Funcs.FUN_0203BFD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE358u))
                return;
        L_020BE358:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE340u, 4, true)
                + CPUTiming.FetchCycles(0x020BE360u, 2, true);
            ctx.R0 = Loads.Word(ctx.R7 + 16);
            ctx.R3 = Loads.Word(ctx.R13 + 92);
            {
                uint __a = ctx.R4;
                uint __b = 0;
                uint __sum = __a + __b;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R1 = __sum;
            }
            {
                uint __a = 4u;
                ctx.N = (int)__a < 0;
                ctx.Z = __a == 0;
                ctx.R2 = __a;
            }
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 0x020BE365u;
            Recomp.PushActiveCall(0x020BE364u);
            Funcs.FUN_01FFB12C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE364u))
                return;
        L_020BE364:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE360u, 5, true);
            // In this block the R4+20 slot maps to bit 4.
            ctx.R0 = Loads.Halfword(ctx.R4 + 20);
            ctx.R0 = ctx.R0 & ctx.R6;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE37Au, true);
                goto L_020BE37A;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE360u, 4, true);
            ctx.R0 = ctx.R4;
            {
                uint __a = ctx.R0;
                uint __b = 20;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE4CCu, true);
            ctx.R14 = 0x020BE377u;
            Recomp.PushActiveCall(0x020BE376u);
            Funcs.FUN_020BE4CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE376u))
                return;
        L_020BE376:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE360u, 2, true);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE37Eu, true);
                goto L_020BE37E;
            }
        L_020BE37A:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE360u, 2, true);
            ctx.R0 = 4;
            ctx.R5 = ctx.R5 | ctx.R0;
        L_020BE37E:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE360u, 1, true)
                + CPUTiming.FetchCycles(0x020BE380u, 4, true);
            // The R4+40 slot maps to bit 2 here.
            ctx.R0 = Loads.Halfword(ctx.R4 + 40);
            ctx.R0 = ctx.R0 & ctx.R6;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE394u, true);
                goto L_020BE394;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE380u, 4, true);
            ctx.R0 = ctx.R4;
            {
                uint __a = ctx.R0;
                uint __b = 40;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE4CCu, true);
            ctx.R14 = 0x020BE391u;
            Recomp.PushActiveCall(0x020BE390u);
            Funcs.FUN_020BE4CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE390u))
                return;
        L_020BE390:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE380u, 2, true);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE398u, true);
                goto L_020BE398;
            }
        L_020BE394:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE380u, 2, true);
            ctx.R0 = 2;
            ctx.R5 = ctx.R5 | ctx.R0;
        L_020BE398:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE380u, 4, true)
                + CPUTiming.FetchCycles(0x020BE3A0u, 1, true);
            // The R4+60 slot maps to bit 8 through L_020BE3B0 and L_020BE1F0, so this block
            // returns 14 at most (4|2|8).
            ctx.R0 = Loads.Halfword(ctx.R4 + 60);
            ctx.R0 = ctx.R0 & ctx.R6;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE3B0u, true);
                goto L_020BE3B0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE3A0u, 4, true);
            ctx.R4 = ctx.R4 + 60;
            {
                uint __a = ctx.R4;
                uint __b = 0;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE4CCu, true);
            ctx.R14 = 0x020BE3ABu;
            Recomp.PushActiveCall(0x020BE3AAu);
            Funcs.FUN_020BE4CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE3AAu))
                return;
        L_020BE3AA:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE3A0u, 2, true);
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE3B0u, true);
                goto L_020BE3B0;
            }
        L_020BE3AE:;
            // Shared miss exit for the second and third blocks' third slot. It goes to the
            // epilogue without setting a bit.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE3A0u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE4C4u, true);
            goto L_020BE4C4;
        L_020BE3B0:;
            // Forwards to the bit-8 setter at L_020BE1F0, including its scheduler event check.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE3A0u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE1F0u, true);
            goto L_020BE1F0;
        L_020BE3B2:;
            // Fourth selector block. Same opening FUN_02029164 call on R4+4.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE3A0u, 4, true);
            {
                uint __a = ctx.R4;
                uint __b = 4;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
                ctx.R1 = ctx.R13 + 56;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164u, false);
            ctx.R14 = 0x020BE3BBu;
            Recomp.PushActiveCall(0x020BE3BAu);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE3BAu))
                return;
        L_020BE3BA:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE3A0u, 3, true)
                + CPUTiming.FetchCycles(0x020BE3C0u, 4, true);
            // The R4+24 call takes the plain offset-0 word at SP+52 in R1 and two constants in
            // R2/R3.
            ctx.R0 = ctx.R4;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BE414u);
            ctx.R2 = 0x0210CA18;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BE418u);
            ctx.R3 = 0x0210CA14;
            {
                uint __a = ctx.R0;
                uint __b = 24;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
            }
            ctx.R1 = ctx.R13 + 52;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020290D4u, false);
            ctx.R14 = 0x020BE3C9u;
            Recomp.PushActiveCall(0x020BE3C8u);
            Funcs.FUN_020290D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE3C8u))
                return;
        L_020BE3C8:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE3C0u, 10, true);
            // Negated offset-8 word at SP+8 in R3, with SP+52 in R1, for the R4+44 call.
            ctx.R0 = Loads.Word(ctx.R13 + 48);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BE41Cu);
            ctx.R2 = 0x0210CA10;
            ctx.R0 = 0 - ctx.R0;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = ctx.R4;
            {
                uint __a = ctx.R0;
                uint __b = 44;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
                ctx.R1 = ctx.R13 + 52;
            }
            ctx.R3 = ctx.R13 + 8;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020290D4u, false);
            ctx.R14 = 0x020BE3DDu;
            Recomp.PushActiveCall(0x020BE3DCu);
            Funcs.FUN_020290D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE3DCu))
                return;
        L_020BE3DC:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE3C0u, 2, true)
                + CPUTiming.FetchCycles(0x020BE3E0u, 1, true);
            // R0 and R2 are set before the jump over the literal words and used after it. A resume
            // at L_020BE424 therefore depends on R0 still holding R4 and R2 holding this constant.
            ctx.R0 = ctx.R4;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BE420u);
            ctx.R2 = 0x0210CA0C;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE424u, true);
        L_020BE424:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE420u, 5, true);
            {
                // The add of 64 happens only after the label, so R0 reaches FUN_020290D4 as R4+64,
                // with SP+52 and SP+48 as the other pointers.
                uint __a = ctx.R0;
                uint __b = 64;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
                ctx.R1 = ctx.R13 + 52;
            }
            ctx.R3 = ctx.R13 + 48;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020290D4u, false);
            ctx.R14 = 0x020BE42Fu;
            Recomp.PushActiveCall(0x020BE42Eu);
            Funcs.FUN_020290D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE42Eu))
                return;
        L_020BE42E:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE420u, 5, true);
            // Same three FUN_02038B10 calls, three FUN_0203BFD8 calls and FUN_01FFB12C call as in
            // the other blocks.
            ctx.R1 = ctx.R4;
            ctx.R0 = Loads.Word(ctx.R13);
            {
                uint __a = ctx.R1;
                uint __b = 24;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R1 = __sum;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B10u, true);
            ctx.R14 = 0x020BE439u;
            Recomp.PushActiveCall(0x020BE438u);
            Funcs.FUN_02038B10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE438u))
                return;
        L_020BE438:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE420u, 4, true)
                + CPUTiming.FetchCycles(0x020BE440u, 1, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = Loads.Word(ctx.R13);
            {
                uint __a = ctx.R1;
                uint __b = 44;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R1 = __sum;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B10u, true);
            ctx.R14 = 0x020BE443u;
            Recomp.PushActiveCall(0x020BE442u);
            Funcs.FUN_02038B10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE442u))
                return;
        L_020BE442:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE440u, 5, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = Loads.Word(ctx.R13);
            {
                uint __a = ctx.R1;
                uint __b = 64;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R1 = __sum;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B10u, true);
            ctx.R14 = 0x020BE44Du;
            Recomp.PushActiveCall(0x020BE44Cu);
            Funcs.FUN_02038B10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE44Cu))
                return;
        L_020BE44C:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE440u, 5, true);
            ctx.R0 = ctx.R4;
            {
                uint __a = ctx.R0;
                uint __b = 24;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
                ctx.R1 = ctx.R13 + 56;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BFD8u, true);
            ctx.R14 = 0x020BE457u;
            Recomp.PushActiveCall(0x020BE456u);
            Funcs.FUN_0203BFD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE456u))
                return;
        L_020BE456:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE440u, 5, true);
            ctx.R0 = ctx.R4;
            {
                uint __a = ctx.R0;
                uint __b = 44;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
                ctx.R1 = ctx.R13 + 56;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BFD8u, true);
            ctx.R14 = 0x020BE461u;
            Recomp.PushActiveCall(0x020BE460u);
            Funcs.FUN_0203BFD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE460u))
                return;
        L_020BE460:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE460u, 5, true);
            ctx.R0 = ctx.R4;
            {
                uint __a = ctx.R0;
                uint __b = 64;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
                ctx.R1 = ctx.R13 + 56;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BFD8u, true);
            ctx.R14 = 0x020BE46Bu;
            Recomp.PushActiveCall(0x020BE46Au);
            Funcs.FUN_0203BFD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE46Au))
                return;
        L_020BE46A:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE460u, 6, true);
            ctx.R0 = Loads.Word(ctx.R7 + 16);
            ctx.R3 = Loads.Word(ctx.R13 + 92);
            {
                uint __a = ctx.R4;
                uint __b = 0;
                uint __sum = __a + __b;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R1 = __sum;
            }
            {
                uint __a = 4u;
                ctx.N = (int)__a < 0;
                ctx.Z = __a == 0;
                ctx.R2 = __a;
            }
            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 0x020BE477u;
            Recomp.PushActiveCall(0x020BE476u);
            Funcs.FUN_01FFB12C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE476u))
                return;
        L_020BE476:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE460u, 5, true);
            // In this block the R4+20 slot maps to bit 8.
            ctx.R0 = Loads.Halfword(ctx.R4 + 20);
            ctx.R0 = ctx.R0 & ctx.R6;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE48Cu, true);
                goto L_020BE48C;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE480u, 4, true);
            ctx.R0 = ctx.R4;
            {
                uint __a = ctx.R0;
                uint __b = 20;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE4CCu, true);
            ctx.R14 = 0x020BE489u;
            Recomp.PushActiveCall(0x020BE488u);
            Funcs.FUN_020BE4CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE488u))
                return;
        L_020BE488:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE480u, 2, true);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE490u, true);
                goto L_020BE490;
            }
        L_020BE48C:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE480u, 2, true);
            ctx.R0 = 8;
            ctx.R5 = ctx.R5 | ctx.R0;
        L_020BE490:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE480u, 5, true);
            // The R4+40 slot maps to bit 4 here.
            ctx.R0 = Loads.Halfword(ctx.R4 + 40);
            ctx.R0 = ctx.R0 & ctx.R6;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE4A6u, true);
                goto L_020BE4A6;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE480u, 3, true)
                + CPUTiming.FetchCycles(0x020BE4A0u, 1, true);
            ctx.R0 = ctx.R4;
            {
                uint __a = ctx.R0;
                uint __b = 40;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE4CCu, true);
            ctx.R14 = 0x020BE4A3u;
            Recomp.PushActiveCall(0x020BE4A2u);
            Funcs.FUN_020BE4CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE4A2u))
                return;
        L_020BE4A2:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE4A0u, 2, true);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE4AAu, true);
                goto L_020BE4AA;
            }
        L_020BE4A6:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE4A0u, 2, true);
            ctx.R0 = 4;
            ctx.R5 = ctx.R5 | ctx.R0;
        L_020BE4AA:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE4A0u, 5, true);
            // The R4+60 slot maps to bit 1 here through L_020BE4C0, so this block returns 13 at
            // most (8|4|1). A FUN_020BE4CC return of zero jumps straight to the epilogue.
            ctx.R0 = Loads.Halfword(ctx.R4 + 60);
            ctx.R0 = ctx.R0 & ctx.R6;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE4C0u, true);
                goto L_020BE4C0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE4A0u, 4, true);
            ctx.R4 = ctx.R4 + 60;
            {
                uint __a = ctx.R4;
                uint __b = 0;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE4CCu, true);
            ctx.R14 = 0x020BE4BDu;
            Recomp.PushActiveCall(0x020BE4BCu);
            Funcs.FUN_020BE4CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BE4BCu))
                return;
        L_020BE4BC:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE4A0u, 2, true);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BE4C4u, true);
                goto L_020BE4C4;
            }
        L_020BE4C0:;
            // Loads bit 1 and falls into the shared OR. L_020BE1F0 enters one label later with 8
            // already in R0, so the OR at L_020BE4C2 serves both values.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE4C0u, 1, true);
            ctx.R0 = 1;
        L_020BE4C2:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020BE4C0u, 1, true);
            ctx.R5 = ctx.R5 | ctx.R0;
        L_020BE4C4:;
            // Epilogue shared by every path. The one extra cycle is charged here, along with the
            // fetches of the last instructions.
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BE4C0u, 3, true);
            {
                // Returns the mask in R0 with flags from an add of zero: Z is set when no slot
                // hit, and C and V are cleared. The four blocks can return at most 11, 7, 14 and
                // 13.
                uint __a = ctx.R5;
                uint __b = 0;
                uint __sum = __a + __b;
                ctx.N = (int)__sum < 0;
                ctx.Z = __sum == 0;
                ctx.C = __sum < __a;
                ctx.V = (int)((__a ^ __sum) & (__b ^ __sum)) < 0;
                ctx.R0 = __sum;
            }
            uint __tmp;
            {
                // Drops the 68-byte frame, then pops R4–R7 and the saved return address from the
                // five words pushed in the prologue. SP ends 88 bytes above its value after the
                // frame was built.
                ctx.R13 += 68;
                uint __addr = ctx.R13;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(__addr);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(__addr + 4);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(__addr + 8);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(__addr + 12);
                __tmp = NTRModern.ARM9.Memory.Read32(__addr + 16);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 5, false);
                ctx.R13 = __addr + 20;
                // The jump cost depends on bit 0 of the popped address, which also chooses the
                // instruction set at the destination.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__tmp, (__tmp & 1) != 0);
                uint __dest = __tmp & ~1u;
                // The usual case: the popped address equals the caller's return address saved on
                // entry, so control leaves through L_return.
                if (__dest == __target)
                    goto L_return;
                // If the popped address names one of this routine's own labels, execution
                // continues there instead of returning, carrying on inside this body.
                switch (__dest) {
                    case 0x020BE10Au: goto L_020BE10A;
                    case 0x020BE124u: goto L_020BE124;
                    case 0x020BE1BAu: goto L_020BE1BA;
                    case 0x020BE1BEu: goto L_020BE1BE;
                    case 0x020BE1D4u: goto L_020BE1D4;
                    case 0x020BE1D8u: goto L_020BE1D8;
                    case 0x020BE1EEu: goto L_020BE1EE;
                    case 0x020BE1F0u: goto L_020BE1F0;
                    case 0x020BE1F4u: goto L_020BE1F4;
                    case 0x020BE29Cu: goto L_020BE29C;
                    case 0x020BE2A0u: goto L_020BE2A0;
                    case 0x020BE2B6u: goto L_020BE2B6;
                    case 0x020BE2BAu: goto L_020BE2BA;
                    case 0x020BE2D0u: goto L_020BE2D0;
                    case 0x020BE2D2u: goto L_020BE2D2;
                    case 0x020BE37Au: goto L_020BE37A;
                    case 0x020BE37Eu: goto L_020BE37E;
                    case 0x020BE394u: goto L_020BE394;
                    case 0x020BE398u: goto L_020BE398;
                    case 0x020BE3AEu: goto L_020BE3AE;
                    case 0x020BE3B0u: goto L_020BE3B0;
                    case 0x020BE3B2u: goto L_020BE3B2;
                    case 0x020BE424u: goto L_020BE424;
                    case 0x020BE48Cu: goto L_020BE48C;
                    case 0x020BE490u: goto L_020BE490;
                    case 0x020BE4A6u: goto L_020BE4A6;
                    case 0x020BE4AAu: goto L_020BE4AA;
                    case 0x020BE4C0u: goto L_020BE4C0;
                    case 0x020BE4C2u: goto L_020BE4C2;
                    case 0x020BE4C4u: goto L_020BE4C4;
                }
                // Rejects other addresses inside the body. The unsigned subtract wraps for
                // anything below 0x020BE0CA: 0x020BE0C8 gives 0xFFFFFFFE and is not rejected,
                // while 0x020BE200 gives 0x136 and throws.
                if (__dest - 0x020BE0CAu < 0x400u)
                    throw Recomp.JumpError("FUN_020BE0C8", 0x020BE4C8u, __tmp);
                // Any other address is treated as a jump out of this routine. The current LR is
                // kept so that TailJump can finish the transfer against the entry return address
                // in __target.
                uint __lr = ctx.R14;
                Recomp.IndirectJump(ctx, __tmp);
                Recomp.TailJump(ctx, __lr, __target);
            }
        // Sets CPSR bit 5 (0x20, the Thumb state bit) from bit 0 of the return address and leaves
        // all other CPSR bits as they were.
        L_return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__tmp & 1) << 5), 0xFF);
        }
    }
}
