/*
 * Emulates three guest routines against a shared register context, guest memory and a cycle
 * counter. The first two have the same shape. Each stores a constant header word and the incoming
 * R1 into the object at R0, and calls FUN_0200DFC8 with fixed arguments when R1 is zero. It then
 * bumps the word at offset 4 of the R1 object when bit 27 of the header is set, and returns the
 * object pointer in R0. The third reads fields of the object at R0 and of the object its
 * offset-132 word points to, runs FUN_020AEFCC a counted number of times, may call FUN_020A4174
 * with two computed table addresses, then calls FUN_020AFED0 and returns 0 or 1. Each routine
 * charges cycles to Scheduler.Cycles, lets due events run, can be re-entered mid-body through its
 * resume labels, and ends by popping its saved return address and dispatching on it.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Entry R0 is the object to fill in and R1 a second address stored into it; on return R0
        /// holds the same object pointer and R4 and the stack pointer come back from the 8-byte
        /// frame pushed below.
        /// </summary>
        public static void FUN_020AD4A8(RecompContext ctx) {
            Recomp.NoteEntry(0x020AD4A8u);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped address against it to tell an ordinary return from any other target.
            uint funcReturn = ctx.R14 & ~1u;
            // With a resume pending, execution jumps straight to the block after the matching
            // call, so the prologue's pushes and the R4 setup are not repeated and that block
            // relies on the frame and R4 left by the earlier pass.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020AD4C2u)) goto BLOCK_020AD4C2;
                if (Recomp.TakePendingResume(0x020AD4D4u)) goto BLOCK_020AD4D4;
            }
            // Fetch cost for the seven instructions up to the first branch is charged first, and
            // due scheduler events run before any guest state changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AD4A0u, 7, true);
            Recomp.NoteBlock(ctx, 0x020AD4A8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020AD4A8u);
            var sp = ctx.R13;
            // Pushes R4 and the return address as one 8-byte frame, R4 at the lower address; the
            // subtraction credits the saving for the two adjacent stores.
            uint addr0 = sp - 8u;
            Memory.Write32(addr0, ctx.R4);
            Memory.Write32(addr0 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr0, 2, true);
            ctx.R13 -= 8u;
            // R4 keeps the object pointer across the call below and is what ends up in R0 on
            // return.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AD4D8u);
            ctx.R0 = 0x8000100u;
            // Offset 4 gets the entry R1 and offset 0 the header word 0x8000100.
            Memory.Write32(ctx.R4 + 4, ctx.R1);
            Memory.Write32(ctx.R4, ctx.R0);
            {
                // Compare with zero: only Z drives the branch; C always comes out set and V always
                // clear, since subtracting zero cannot borrow or overflow.
                var a = ctx.R1;
                var b = 0u;
                uint r = a - b;
                ctx.Z = r == 0;
                ctx.C = a >= b;
                ctx.V = ((a ^ b) & (a ^ r)) >> 31 != 0;
            }
            // A non-zero R1 skips the call; a zero R1 loads fixed arguments into R0-R3 and calls
            // FUN_0200DFC8, with R14 set to 0x020AD4C3 so the call comes back in Thumb state to
            // the next block.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AD4C2u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AD4A0u, 5, true) + CPUTiming.FetchCycles(0x020AD4C0u, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AD4DCu);
                ctx.R0 = 0x02109020u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AD4E0u);
                ctx.R1 = 0x02108F48u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AD4E4u);
                ctx.R2 = 0x0210A103u;
                var r3 = 0xBDu;
                ctx.N = (r3 & 0x80000000u) != 0;
                ctx.Z = r3 == 0;
                ctx.R3 = r3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DFC8u, true);
                ctx.R14 = 0x020AD4C3u;
                // PushActiveCall records the resume address for the duration of the call; if the
                // callee is unwinding, TryResumeAt decides whether execution carries on here or
                // this method returns at once with its frame still on the guest stack.
                Recomp.PushActiveCall(0x020AD4C2u);
                Funcs.FUN_0200DFC8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AD4C2u)) return;
            }
            // Tests bit 27 (2 << 26 = 0x08000000) of the header word; the word stored above has
            // that bit set, so the increment runs unless the call changed it.
            BLOCK_020AD4C2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AD4C0u, 5, true);
            ctx.R0 = 2u;
            ctx.R1 = Loads.Word(ctx.R4);
            ctx.R0 <<= 26;
            var tf = ctx.R0 & ctx.R1;
            ctx.Z = (tf == 0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AD4D4u, true);
            } else {
                // Increments the counter at offset 4 of the object whose address was stored at
                // offset 4 of this one.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AD4C0u, 4, true);
                ctx.R1 = Loads.Word(ctx.R4 + 4u);
                ctx.R0 = Loads.Word(ctx.R1 + 4u);
                ctx.R0 += 1u;
                Memory.Write32(ctx.R1 + 4u, ctx.R0);
            }
            BLOCK_020AD4D4:
            uint voidDest;
            // The loop body runs once; the loop only gives an ordinary return a break that lands
            // on the CPSR update below.
            while (true) {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AD4C0u, 2, true);
                {
                    // Adding zero copies R4 into R0 as the return value; N and Z follow the
                    // pointer while C and V always come out clear.
                    uint _a = ctx.R4;
                    uint _b = 0u;
                    uint _r = _a + _b;
                    ctx.N = (_r & 0x80000000u) != 0;
                    ctx.Z = _r == 0;
                    ctx.C = _r < _a;
                    ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0;
                    ctx.R0 = _r;
                }
                var sp_12 = ctx.R13;
                {
                    var blockTarget = sp_12;
                    // Pops R4 and the saved return address and moves the stack pointer back up by
                    // 8.
                    ctx.R4 = Memory.Read32(blockTarget);
                    var r14Value = Memory.Read32(blockTarget + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(blockTarget, 2, false);
                    ctx.R13 = sp_12 + 8u;
                    voidDest = r14Value;
                    Scheduler.Cycles += CPUTiming.JumpCycles(voidDest, (voidDest & 1u) != 0);
                    // Usual case: the popped address equals the caller's return address, so the
                    // method simply returns.
                    if ((voidDest & ~1u) == funcReturn) break;
                    uint _dest = voidDest & ~1u;
                    // Otherwise the two resume blocks are re-entered by goto. Any other address
                    // inside this routine, 0x020AD4AA up to 0x020AD4E7 (0x020AD4AA + 62 =
                    // 0x020AD4E8), raises JumpError. Anything outside runs through IndirectJump
                    // and then TailJump with the saved R14 and the caller's return address.
                    switch (_dest) {
                        case 0x020AD4C2u: goto BLOCK_020AD4C2;
                        case 0x020AD4D4u: goto BLOCK_020AD4D4;
                        default: {
                            if (_dest >= 0x020AD4AAu && _dest - 0x020AD4AAu < 62u) throw Recomp.JumpError("FUN_020AD4A8", 0x020AD4D6u, voidDest);
                            var savedLR = ctx.R14;
                            Recomp.IndirectJump(ctx, voidDest);
                            Recomp.TailJump(ctx, savedLR, funcReturn);
                            break;
                        }
                    }
                }
                break;
            }
            // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit, and keeps
            // the other bits.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((voidDest & 0x1u) << 5), 0xFF);
        }
        /// <summary>
        /// Same sequence as FUN_020AD4A8, with its own header word, its own fixed arguments for
        /// FUN_0200DFC8 and its own resume addresses.
        /// </summary>
        public static void FUN_020AD4E8(RecompContext ctx) {
            Recomp.NoteEntry(0x020AD4E8u);
            uint funcReturn = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020AD502u)) goto BLOCK_020AD502;
                if (Recomp.TakePendingResume(0x020AD514u)) goto BLOCK_020AD514;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AD4E0u, 7, true);
            Recomp.NoteBlock(ctx, 0x020AD4E8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020AD4E8u);
            var sp = ctx.R13;
            uint addr0 = sp - 8u;
            Memory.Write32(addr0, ctx.R4);
            Memory.Write32(addr0 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr0, 2, true);
            ctx.R13 -= 8u;
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AD518u);
            // 0x8000400 also has bit 27 (0x08000000) set, so the counter increment below follows
            // the same rule as in the first routine.
            ctx.R0 = 0x8000400u;
            Memory.Write32(ctx.R4 + 4, ctx.R1);
            Memory.Write32(ctx.R4, ctx.R0);
            {
                var a = ctx.R1;
                var b = 0u;
                uint r = a - b;
                ctx.Z = r == 0;
                ctx.C = a >= b;
                ctx.V = ((a ^ b) & (a ^ r)) >> 31 != 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AD502u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AD4E0u, 5, true) + CPUTiming.FetchCycles(0x020AD500u, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AD51Cu);
                ctx.R0 = 0x0210A554u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AD520u);
                ctx.R1 = 0x0210A538u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AD524u);
                ctx.R2 = 0x0210A108u;
                var r3 = 0xCDu;
                ctx.N = (r3 & 0x80000000u) != 0;
                ctx.Z = r3 == 0;
                ctx.R3 = r3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DFC8u, true);
                ctx.R14 = 0x020AD503u;
                Recomp.PushActiveCall(0x020AD502u);
                Funcs.FUN_0200DFC8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AD502u)) return;
            }
            BLOCK_020AD502:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AD500u, 5, true);
            ctx.R0 = 2u;
            ctx.R1 = Loads.Word(ctx.R4);
            ctx.R0 <<= 26;
            var tf = ctx.R0 & ctx.R1;
            ctx.Z = (tf == 0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AD514u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AD500u, 4, true);
                ctx.R1 = Loads.Word(ctx.R4 + 4u);
                ctx.R0 = Loads.Word(ctx.R1 + 4u);
                ctx.R0 += 1u;
                Memory.Write32(ctx.R1 + 4u, ctx.R0);
            }
            BLOCK_020AD514:
            uint voidDest;
            while (true) {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AD500u, 2, true);
                {
                    uint _a = ctx.R4;
                    uint _b = 0u;
                    uint _r = _a + _b;
                    ctx.N = (_r & 0x80000000u) != 0;
                    ctx.Z = _r == 0;
                    ctx.C = _r < _a;
                    ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0;
                    ctx.R0 = _r;
                }
                var sp_12 = ctx.R13;
                {
                    var blockTarget = sp_12;
                    ctx.R4 = Memory.Read32(blockTarget);
                    var r14Value = Memory.Read32(blockTarget + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(blockTarget, 2, false);
                    ctx.R13 = sp_12 + 8u;
                    voidDest = r14Value;
                    Scheduler.Cycles += CPUTiming.JumpCycles(voidDest, (voidDest & 1u) != 0);
                    if ((voidDest & ~1u) == funcReturn) break;
                    uint _dest = voidDest & ~1u;
                    switch (_dest) {
                        case 0x020AD502u: goto BLOCK_020AD502;
                        case 0x020AD514u: goto BLOCK_020AD514;
                        default: {
                            // This routine spans 0x020AD4EA up to 0x020AD527, since 0x020AD4EA +
                            // 62 = 0x020AD528.
                            if (_dest >= 0x020AD4EAu && _dest - 0x020AD4EAu < 62u) throw Recomp.JumpError("FUN_020AD4E8", 0x020AD516u, voidDest);
                            var savedLR = ctx.R14;
                            Recomp.IndirectJump(ctx, voidDest);
                            Recomp.TailJump(ctx, savedLR, funcReturn);
                            break;
                        }
                    }
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((voidDest & 0x1u) << 5), 0xFF);
        }
        /// <summary>
        /// Entry R0 is the object, kept in R5; entry R1 and R2 become locals at [sp] and [sp+4],
        /// and entry R3 is the first candidate for R6. Returns R0 = 1 when R7 is non-zero at the
        /// end, else 0.
        /// </summary>
        public static void FUN_020AD528(RecompContext ctx) {
            Recomp.NoteEntry(0x020AD528u);
            uint funcReturn = ctx.R14 & ~1u;
            // Eleven resume points: the block after each of the three calls plus the other block
            // starts.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020AD54Eu)) goto BLOCK_020AD54E;
                if (Recomp.TakePendingResume(0x020AD558u)) goto BLOCK_020AD558;
                if (Recomp.TakePendingResume(0x020AD55Au)) goto BLOCK_020AD55A;
                if (Recomp.TakePendingResume(0x020AD566u)) goto BLOCK_020AD566;
                if (Recomp.TakePendingResume(0x020AD574u)) goto BLOCK_020AD574;
                if (Recomp.TakePendingResume(0x020AD57Eu)) goto BLOCK_020AD57E;
                if (Recomp.TakePendingResume(0x020AD596u)) goto BLOCK_020AD596;
                if (Recomp.TakePendingResume(0x020AD598u)) goto BLOCK_020AD598;
                if (Recomp.TakePendingResume(0x020AD59Eu)) goto BLOCK_020AD59E;
                if (Recomp.TakePendingResume(0x020AD5A4u)) goto BLOCK_020AD5A4;
                if (Recomp.TakePendingResume(0x020AD5ACu)) goto BLOCK_020AD5AC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AD520u, 12, true) + CPUTiming.FetchCycles(0x020AD540u, 5, true);
            Recomp.NoteBlock(ctx, 0x020AD528u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020AD528u);
            var sp = ctx.R13;
            // Saves R1-R7 and R14 as a 32-byte frame. The slot at [sp+8] that holds saved R3 is
            // overwritten below, so the R3 restored on return is the computed difference, not the
            // entry R3.
            uint addr0 = sp - 32u;
            Memory.Write32(addr0, ctx.R1);
            Memory.Write32(addr0 + 4, ctx.R2);
            Memory.Write32(addr0 + 8, ctx.R3);
            Memory.Write32(addr0 + 12, ctx.R4);
            Memory.Write32(addr0 + 16, ctx.R5);
            Memory.Write32(addr0 + 20, ctx.R6);
            Memory.Write32(addr0 + 24, ctx.R7);
            Memory.Write32(addr0 + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr0, 8, true);
            ctx.R13 -= 32u;
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R0 + 132u;
            ctx.R0 = Loads.Word(ctx.R0);
            // These two stores write the entry R1 and R2 into the slots the push already filled
            // with the same values; they are read back as locals.
            Memory.Write32(ctx.R13, ctx.R1);
            Memory.Write32(ctx.R13 + 4, ctx.R2);
            // Local at [sp+8] = word at R5+40 minus the word at offset 24 of the object at R5+132;
            // it is later added to an index to form a table offset.
            ctx.R2 = Loads.Word(ctx.R5 + 40u);
            ctx.R1 = Loads.Word(ctx.R0 + 24u);
            ctx.R6 = ctx.R3;
            ctx.R1 = ctx.R2 - ctx.R1;
            Memory.Write32(ctx.R13 + 8, ctx.R1);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 72u;
            // A zero byte at R5+72 skips the FUN_020AEFCC loop; otherwise the loop starts at its
            // bound check with counter R4 = 0.
            ctx.R1 = Memory.Read8(ctx.R1);
            // R7 is tested twice below: non-zero keeps the entry R3 in R6, and it decides the 0 or
            // 1 result.
            ctx.R7 = Loads.Word(ctx.R0 + 40u);
            {
                var a = ctx.R1;
                var r = a;
                ctx.Z = r == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AD566u, true);
                goto BLOCK_020AD566;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AD540u, 2, true);
            ctx.R4 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AD55Au, true);
            goto BLOCK_020AD55A;
            // Loop body: calls FUN_020AEFCC with R0 = object, R1 = 0x72 and R2 = 0, then
            // increments R4.
            BLOCK_020AD54E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AD540u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020AD54Eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020AD54Eu);
            {
                var _a = ctx.R5;
                var _b = 0u;
                uint _r = _a + _b;
                ctx.C = _r < _a;
                ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0;
                ctx.R0 = _r;
            }
            ctx.R1 = 0x72u;
            {
                var r = 0u;
                ctx.N = (r & 0x80000000u) != 0;
                ctx.Z = r == 0;
                ctx.R2 = r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AEFCCu, true);
            ctx.R14 = 0x020AD559u;
            Recomp.PushActiveCall(0x020AD558u);
            Funcs.FUN_020AEFCC(ctx);
            Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AD558u)) return;
            BLOCK_020AD558:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AD540u, 1, true);
            ctx.R4 = ctx.R4 + 1u;
            BLOCK_020AD55A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AD540u, 3, true) + CPUTiming.FetchCycles(0x020AD560u, 3, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 132u;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R0 + 36u);
            {
                uint _a = ctx.R4;
                uint _b = ctx.R1;
                uint _r = _a - _b;
                ctx.N = (_r & 0x80000000u) != 0;
                ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0;
            }
            if (!(ctx.N == ctx.V)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AD54Eu, true);
                goto BLOCK_020AD54E;
            }
            BLOCK_020AD566:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AD560u, 2, true);
            var r7_64 = ctx.R7;
            ctx.Z = (r7_64 == 0);
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AD57Eu, true);
                goto BLOCK_020AD57E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AD560u, 3, true);
            ctx.R2 = Loads.Word(ctx.R0 + 32u);
            // The comparison result goes to a local only; the R7 register is not written.
            var r7_76 = ctx.R2 - 255u;
            ctx.Z = (r7_76 == 0);
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AD574u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AD560u, 2, true);
                ctx.R6 = 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AD57Eu, true);
                goto BLOCK_020AD57E;
            }
            BLOCK_020AD574:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AD560u, 5, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            ctx.R1 = Loads.Word(ctx.R5 + 24u);
            ctx.R0 = ctx.R0 + ctx.R2;
            ctx.R0 <<= 3;
            ctx.R6 = ctx.R1 + ctx.R0;
            BLOCK_020AD57E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AD560u, 1, true) + CPUTiming.FetchCycles(0x020AD580u, 1, true);
            ctx.Z = (ctx.R6 == 0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AD59Eu, true);
                goto BLOCK_020AD59E;
            }
            // The saved entry R1 only chooses the second argument: 255 selects the fixed address
            // 0x021A75F8. Any other value selects the entry at (word at R5+40 + saved entry R2) *
            // 8 from the same base at R5+24.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AD580u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13);
            var r0Diff = ctx.R0 - 255u;
            ctx.Z = (r0Diff == 0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AD596u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AD580u, 7, true);
                ctx.R2 = Loads.Word(ctx.R5 + 40u);
                ctx.R1 = Loads.Word(ctx.R13 + 4u);
                ctx.R0 = Loads.Word(ctx.R5 + 24u);
                ctx.R1 = ctx.R2 + ctx.R1;
                ctx.R1 <<= 3;
                ctx.R1 = ctx.R0 + ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AD598u, true);
                goto BLOCK_020AD598;
            }
            BLOCK_020AD596:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AD580u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AD5B0u);
            ctx.R1 = 0x021A75F8u;
            BLOCK_020AD598:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AD580u, 3, true);
            ctx.R0 = ctx.R6;
            {
                var _a = ctx.R0;
                var _b = 0u;
                uint _r = _a + _b;
                ctx.N = (_r & 0x80000000u) != 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0;
                ctx.R0 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
            ctx.R14 = 0x020AD59Fu;
            Recomp.PushActiveCall(0x020AD59Eu);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AD59Eu)) return;
            BLOCK_020AD59E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AD580u, 1, true) + CPUTiming.FetchCycles(0x020AD5A0u, 2, true);
            ctx.R0 = ctx.R5;
            {
                var _a = ctx.R0;
                var _b = 0u;
                uint _r = _a + _b;
                ctx.N = (_r & 0x80000000u) != 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = ((_a ^ _r) & (_b ^ _r)) >> 31 != 0;
                ctx.R0 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AFED0u, true);
            ctx.R14 = 0x020AD5A5u;
            Recomp.PushActiveCall(0x020AD5A4u);
            Funcs.FUN_020AFED0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AD5A4u)) return;
            BLOCK_020AD5A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AD5A0u, 3, true);
            ctx.R0 = 1u;
            var r7_1196 = ctx.R7;
            {
                var _a = r7_1196;
                var _b = 0u;
                uint _r = _a - _b;
                ctx.N = (_r & 0x80000000u) != 0;
                ctx.Z = _r == 0;
                ctx.C = _a >= _b;
                ctx.V = ((_a ^ _b) & (_a ^ _r)) >> 31 != 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AD5ACu, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AD5A0u, 1, true);
                ctx.R0 = 0u;
                ctx.N = (ctx.R0 & 0x80000000u) != 0;
                ctx.Z = ctx.R0 == 0;
            }
            BLOCK_020AD5AC:
            uint voidDest;
            while (true) {
                // Pops R1-R7 and R14 and frees the 32-byte frame; R1 and R2 come back as the entry
                // values, R3 as the [sp+8] difference.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AD5A0u, 1, true);
                var sp_172 = ctx.R13;
                {
                    var blockTarget = sp_172;
                    ctx.R1 = Memory.Read32(blockTarget);
                    ctx.R2 = Memory.Read32(blockTarget + 4u);
                    ctx.R3 = Memory.Read32(blockTarget + 8u);
                    ctx.R4 = Memory.Read32(blockTarget + 12u);
                    ctx.R5 = Memory.Read32(blockTarget + 16u);
                    ctx.R6 = Memory.Read32(blockTarget + 20u);
                    ctx.R7 = Memory.Read32(blockTarget + 24u);
                    var r14Value = Memory.Read32(blockTarget + 28u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(blockTarget, 8, false);
                    ctx.R13 = sp_172 + 32u;
                    voidDest = r14Value;
                    Scheduler.Cycles += CPUTiming.JumpCycles(voidDest, (voidDest & 1u) != 0);
                    if ((voidDest & ~1u) == funcReturn) break;
                    uint _dest = voidDest & ~1u;
                    // Same return dispatch as the first routine over this routine's nine
                    // branch-target blocks; addresses from 0x020AD52A below 0x020AD5B4 (0x020AD52A
                    // + 138) raise JumpError.
                    switch (_dest) {
                        case 0x020AD54Eu: goto BLOCK_020AD54E;
                        case 0x020AD55Au: goto BLOCK_020AD55A;
                        case 0x020AD566u: goto BLOCK_020AD566;
                        case 0x020AD574u: goto BLOCK_020AD574;
                        case 0x020AD57Eu: goto BLOCK_020AD57E;
                        case 0x020AD596u: goto BLOCK_020AD596;
                        case 0x020AD598u: goto BLOCK_020AD598;
                        case 0x020AD59Eu: goto BLOCK_020AD59E;
                        case 0x020AD5ACu: goto BLOCK_020AD5AC;
                        default: {
                            if (_dest >= 0x020AD52Au && _dest - 0x020AD52Au < 138u) throw Recomp.JumpError("FUN_020AD528", 0x020AD5ACu, voidDest);
                            var savedLR = ctx.R14;
                            Recomp.IndirectJump(ctx, voidDest);
                            Recomp.TailJump(ctx, savedLR, funcReturn);
                            break;
                        }
                    }
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((voidDest & 0x1u) << 5), 0xFF);
        }
    }
}
