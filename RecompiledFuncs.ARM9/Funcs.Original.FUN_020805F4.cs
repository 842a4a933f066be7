/*
 * Looks up a 16-bit key, read as the halfword at r0, in a table of five 28-byte entries at
 * 0x0219EE34, each entry starting with a key halfword and a counter halfword. On a hit it clears
 * that entry's counter and returns r0 = entry + 4. On a miss it ages the counter of every slot
 * whose key is not 0xFFFF and picks a victim slot. A slot with key 0xFFFF is treated as free and
 * scored 0x7FFF; otherwise the slot with the largest counter wins. It then runs a chain of calls
 * on the object at 0x0219EEC4, stamps the key into the victim entry and returns the same entry + 4
 * pointer. Each block adds its cost to Scheduler.Cycles and may service events, and the resume
 * table and post-call unwinding checks let a suspended run re-enter at a block label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

// Recompiled from ARMv5TE code.
// ABI: r0-r3=args, r4-r11=callee-saved, r13=SP, r14=LR, r15=PC.
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // 0x020805F4 - 0x020806CC
        public static void FUN_020805F4(RecompContext ctx) {
            Recomp.NoteEntry(0x020805F4);
            // _lr keeps the caller's return address with the Thumb bit cleared, so each epilogue
            // can tell a normal return from a popped address that lands elsewhere.
            uint _lr = ctx.R14 & ~1u;

            // With a resume pending, control jumps straight to the taken block and skips the
            // prologue, so the epilogues then pop whatever frame is at the current ctx.R13.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02080600)) goto _02080600;
                if (Recomp.TakePendingResume(0x02080616)) goto _02080616;
                if (Recomp.TakePendingResume(0x02080618)) goto _02080618;
                if (Recomp.TakePendingResume(0x0208062C)) goto _0208062C;
                if (Recomp.TakePendingResume(0x02080646)) goto _02080646;
                if (Recomp.TakePendingResume(0x02080650)) goto _02080650;
                if (Recomp.TakePendingResume(0x02080656)) goto _02080656;
                if (Recomp.TakePendingResume(0x0208066E)) goto _0208066E;
                if (Recomp.TakePendingResume(0x0208067E)) goto _0208067E;
                if (Recomp.TakePendingResume(0x02080688)) goto _02080688;
                if (Recomp.TakePendingResume(0x0208068E)) goto _0208068E;
                if (Recomp.TakePendingResume(0x0208069C)) goto _0208069C;
                if (Recomp.TakePendingResume(0x020806A6)) goto _020806A6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020805E0, 6, true);
            Recomp.NoteBlock(ctx, 0x020805F4);
            // Events are serviced before any register or stack slot is touched, at the same
            // address the resume table can re-enter.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020805F4);
            // Push r3-r7 and lr as a 24-byte frame, with the lowest register at the lowest
            // address. On a miss, the slot at [sp] (saved r3) is reused as scratch for the victim
            // index.
            uint sp = ctx.R13;
            uint spAddr = sp - 24;
            Memory.Write32(spAddr, ctx.R3);
            Memory.Write32(spAddr + 4, ctx.R4);
            Memory.Write32(spAddr + 8, ctx.R5);
            Memory.Write32(spAddr + 12, ctx.R6);
            Memory.Write32(spAddr + 16, ctx.R7);
            Memory.Write32(spAddr + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddr, 6, true);
            ctx.R13 = sp - 24;
            // r6 holds the key for the whole function. It survives the calls below because r4-r7
            // are callee-saved, and it is written into the entry at the end.
            ctx.R6 = Loads.Halfword(ctx.R0);
            // First loop: r5 is the slot index 0..4, r4 the table base and r2 the 28-byte stride.
            ctx.R5 = 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020806B8);
            ctx.R4 = 0x0219EE34;
            ctx.R2 = 28;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02080618, true); // branch to 0x02080618
            goto _02080618;

        _02080600:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080600, 6, true);
            Recomp.NoteBlock(ctx, 0x02080600);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02080600);
            // The entry address is base + 28*i. For example, i = 2 gives 0x0219EE34 + 56 =
            // 0x0219EE6C, and the first halfword there is compared with the key.
            ctx.R1 = ctx.R5;
            uint _t20 = ctx.R2;
            uint _t21 = ctx.R1;
            uint _t22 = _t20 * _t21;
            ctx.R1 = _t22;
            ctx.R3 = Loads.Halfword(ctx.R4 + ctx.R1);
            ctx.R0 = ctx.R4 + ctx.R1;
            uint _t23 = ctx.R6;
            uint _t24 = ctx.R3;
            uint _t25 = _t23 - _t24;
            ctx.Z = _t25 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02080616, true); // branch to 0x02080616
                goto _02080616;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02080600, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020806BC);
            // Hit: 0x0219EE36 is the table base plus 2, so this store clears the counter halfword
            // of the matching entry, for example 0x0219EE6E for i = 2.
            ctx.R2 = 0x0219EE36;
            ctx.R3 = 0;
            Memory.Write16(ctx.R2 + ctx.R1, (ushort)ctx.R3);
            // The return value is entry + 4, the bytes after the two header halfwords. The flags
            // mirror an ARM ADDS and are not read again.
            uint _t26 = ctx.R0;
            uint _t27 = 4;
            uint _t28 = _t26 + _t27;
            ctx.N = (int)_t28 < 0;
            ctx.Z = _t28 == 0;
            ctx.C = _t28 < _t26;
            ctx.V = (((_t26 ^ _t28) & (_t27 ^ _t28)) & (1u << 31)) != 0;
            ctx.R0 = _t28;
            // Pop the frame in push order and release the 24 bytes.
            uint _t29 = ctx.R13;
            uint _t30 = _t29;
            ctx.R3 = Memory.Read32(_t30);
            ctx.R4 = Memory.Read32(_t30 + 4);
            ctx.R5 = Memory.Read32(_t30 + 8);
            ctx.R6 = Memory.Read32(_t30 + 12);
            ctx.R7 = Memory.Read32(_t30 + 16);
            uint _lrTmp53 = Memory.Read32(_t30 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t30, 6, false);
            ctx.R13 = _t29 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_lrTmp53, (_lrTmp53 & 1) != 0);  // branch to LR/PC
            // A popped address equal to the caller's return is the normal case. Any other address
            // either goes to a local label, raises JumpError when it falls elsewhere inside this
            // function's range, or goes to IndirectJump followed by a tail jump back to the
            // original caller.
            if (((_lrTmp53 & ~1u)) != (_lr & ~1u)) {
                switch (_lrTmp53 & ~1u) {
                    case 0x02080600: goto _02080600;
                    case 0x02080616: goto _02080616;
                    case 0x02080618: goto _02080618;
                    case 0x0208062C: goto _0208062C;
                    case 0x02080646: goto _02080646;
                    case 0x02080650: goto _02080650;
                    case 0x02080656: goto _02080656;
                    case 0x0208067E: goto _0208067E;
                    case 0x0208069C: goto _0208069C;
                    default: break;
                }
                if ((_lrTmp53 & ~1u) >= 0x020805F6 && (_lrTmp53 & ~1u) < 0x020806CC) throw Recomp.JumpError("FUN_020805F4", 0x02080614, _lrTmp53);
                uint _retLr = ctx.R14;
                Recomp.IndirectJump(ctx, _lrTmp53); Recomp.TailJump(ctx, _retLr, _lr);
            }
            // Sets the CPSR Thumb bit (0x20) from bit 0 of the popped return address, as an
            // interworking return does.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_lrTmp53 & 1u) << 5), 255);
            return;
        _02080616:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080600, 1, true);
            // The key did not match slot i, so move to the next slot.
            ctx.R5 = ctx.R5 + 1;
        _02080618:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080600, 2, true);
            // The signed less-than test (N != V) against 5 keeps the loop on slots 0..4. When i
            // reaches 5, no key matched.
            uint _t31 = ctx.R5;
            uint _t32 = 5;
            uint _t33 = _t31 - _t32;
            ctx.N = (int)_t33 < 0;
            ctx.V = ((_t31 ^ _t32) & (_t31 ^ _t33) & (1u << 31)) != 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02080600, true); // branch to 0x02080600
                goto _02080600;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080600, 2, true) + CPUTiming.FetchCycles(0x02080620, 6, true);
            // Miss setup: r3 = 0xFFFFFFFF (signed -1) is the best score so far, and [sp] holds the
            // best index, also -1. r7 and r12 = 0x7FFF are the score given to a 0xFFFF-key slot,
            // and r5 = 0xFFFF is the key value that marks such a slot.
            ctx.R3 = 0;
            ctx.R3 = ~ctx.R3;
            ctx.R0 = ctx.R3 >> 17;
            Memory.Write32(ctx.R13, ctx.R3);
            ctx.R2 = 0;
            ctx.R12 = ctx.R0;
            ctx.R7 = ctx.R0;
            ctx.R5 = ctx.R3 >> 16;
        _0208062C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080620, 8, true);
            Recomp.NoteBlock(ctx, 0x0208062C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0208062C);
            // Second loop over slot r2: r4 becomes the entry address and its key is tested against
            // 0xFFFF.
            ctx.R0 = 28;
            ctx.R1 = ctx.R2;
            uint _t34 = ctx.R0;
            uint _t35 = ctx.R1;
            uint _t36 = _t34 * _t35;
            ctx.R1 = _t36;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020806B8);
            ctx.R0 = 0x0219EE34;
            ctx.R4 = ctx.R0 + ctx.R1;
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
            uint _t37 = ctx.R0;
            uint _t38 = ctx.R5;
            uint _t39 = _t37 - _t38;
            ctx.Z = _t39 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02080646, true); // branch to 0x02080646
                goto _02080646;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080620, 2, true);
            // A free slot wins only if the best score is signed-below 0x7FFF. The first free slot
            // is therefore taken, and later free slots tie and are skipped. A used slot checked
            // afterwards still wins if its counter exceeds 0x7FFF.
            uint _t40 = ctx.R3;
            uint _t41 = ctx.R7;
            uint _t42 = _t40 - _t41;
            ctx.N = (int)_t42 < 0;
            ctx.V = (((_t40 ^ _t41) & (_t40 ^ _t42)) & (1u << 31)) != 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02080656, true); // branch to 0x02080656
                goto _02080656;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080640, 3, true);
            // Record this slot as the victim and raise the best score to 0x7FFF.
            Memory.Write32(ctx.R13, ctx.R2);
            ctx.R3 = ctx.R12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02080656, true); // branch to 0x02080656
            goto _02080656;
        _02080646:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080640, 3, true);
            // Used slot: its counter replaces the best score only if it is strictly greater under
            // a signed compare, so on a tie the earlier slot stays. The first slot always replaces
            // -1, because a halfword counter is at least 0.
            ctx.R0 = Loads.Halfword(ctx.R4 + 2);
            uint _t43 = ctx.R3;
            uint _t44 = ctx.R0;
            uint _t45 = _t43 - _t44;
            ctx.N = (int)_t45 < 0;
            ctx.V = (((_t43 ^ _t44) & (_t43 ^ _t45)) & (1u << 31)) != 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02080650, true); // branch to 0x02080650
                goto _02080650;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080640, 2, true);
            Memory.Write32(ctx.R13, ctx.R2);
            ctx.R3 = ctx.R0;
        _02080650:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080640, 3, true);
            // Every used slot's counter is incremented after the comparison, whether it was chosen
            // or not. The 16-bit store makes 0xFFFF wrap to 0. Example: counters 3, 7, 2, 2, 2
            // pick slot 1 and become 4, 8, 3, 3, 3.
            ctx.R0 = Loads.Halfword(ctx.R4 + 2);
            ctx.R0 = ctx.R0 + 1;
            Memory.Write16(ctx.R4 + 2, (ushort)ctx.R0);
        _02080656:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080640, 3, true);
            // Advance to the next slot and loop while r2 < 5.
            ctx.R2 = ctx.R2 + 1;
            uint _t46 = ctx.R2;
            uint _t47 = 5;
            uint _t48 = _t46 - _t47;
            ctx.N = (int)_t48 < 0;
            ctx.V = ((_t46 ^ _t47) & (_t46 ^ _t48) & (1u << 31)) != 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208062C, true); // branch to 0x0208062C
                goto _0208062C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080640, 2, true) + CPUTiming.FetchCycles(0x02080660, 7, true);
            // r0 is the victim index from [sp], always 0..4 here, and r4 becomes its entry
            // address, base + 28*index. r5 holds 0x0219EEC4, which is passed as r0 to each call
            // that follows.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = 28;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020806C0);
            ctx.R5 = 0x0219EEC4;
            uint _t49 = ctx.R0;
            uint _t50 = ctx.R1;
            uint _t51 = _t49 * _t50;
            ctx.R1 = _t51;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020806B8);
            ctx.R2 = 0x0219EE34;
            ctx.R0 = ctx.R5;
            uint _t52 = ctx.R2;
            uint _t53 = ctx.R1;
            uint _t54 = _t52 + _t53;
            ctx.N = (int)_t54 < 0;
            ctx.Z = _t54 == 0;
            ctx.C = _t54 < _t52;
            ctx.V = (((_t52 ^ _t54) & (_t53 ^ _t54)) & (1u << 31)) != 0;
            ctx.R4 = _t54;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E088, true); // branch to 0x0202e088
            // The return address carries bit 0 as a Thumb BL sets it. The active-call push and pop
            // let an unwinding run either resume at the label below or leave this function.
            ctx.R14 = 0x0208066F;
            Recomp.PushActiveCall(0x0208066E);
            Funcs.FUN_0202E088(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208066E)) return;
        _0208066E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080660, 2, true); // after return from 0x0202e088
            // FUN_0202D894 is called only when FUN_0202E088 returns 0. It receives the word at
            // 0x0219EEB4 + 0xC in r1 and 0 in r2.
            uint _t55 = ctx.R0;
            ctx.Z = _t55 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208067E, true); // branch to 0x0208067e
                goto _0208067E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080660, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020806C4);
            ctx.R1 = 0x0219EEB4;
            uint _t56 = ctx.R5;
            uint _t57 = 0;
            uint _t58 = _t56 + _t57;
            ctx.C = _t58 < _t56;
            ctx.V = (((_t56 ^ _t58) & (_t57 ^ _t58)) & (1u << 31)) != 0;
            ctx.R0 = _t58;
            ctx.R1 = Loads.Word(ctx.R1 + 0xC);
            uint _t59 = 0;
            ctx.N = (int)_t59 < 0;
            ctx.Z = _t59 == 0;
            ctx.R2 = _t59;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D894, true); // branch to 0x0202d894
            ctx.R14 = 0x0208067F;
            Recomp.PushActiveCall(0x0208067E);
            Funcs.FUN_0202D894(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208067E)) return;
        _0208067E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080660, 1, true) + CPUTiming.FetchCycles(0x02080680, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020806C0);
            ctx.R5 = 0x0219EEC4;
            // FUN_0202E128 gets the key in r1.
            ctx.R1 = ctx.R6;
            uint _t60 = ctx.R5;
            uint _t61 = 0;
            uint _t62 = _t60 + _t61;
            ctx.N = (int)_t62 < 0;
            ctx.Z = _t62 == 0;
            ctx.C = _t62 < _t60;
            ctx.V = (((_t60 ^ _t62) & (_t61 ^ _t62)) & (1u << 31)) != 0;
            ctx.R0 = _t62;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E128, true); // branch to 0x0202e128
            ctx.R14 = 0x02080689;
            Recomp.PushActiveCall(0x02080688);
            Funcs.FUN_0202E128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02080688)) return;
        _02080688:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080680, 3, true); // after return from 0x0202e128
            uint _t63 = ctx.R5;
            uint _t64 = 0;
            uint _t65 = _t63 + _t64;
            ctx.N = (int)_t65 < 0;
            ctx.Z = _t65 == 0;
            ctx.C = _t65 < _t63;
            ctx.V = (((_t63 ^ _t65) & (_t64 ^ _t65)) & (1u << 31)) != 0;
            ctx.R0 = _t65;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0AC, true); // branch to 0x0202e0ac
            ctx.R14 = 0x0208068F;
            Recomp.PushActiveCall(0x0208068E);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208068E)) return;
        _0208068E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080680, 6, true); // after return from 0x0202e0ac
            // r5 is FUN_0202E0AC's result minus the key, capped by the word at 0x02106058 + 0x18.
            // If r5 is not signed-below that word, the word is used instead. Example: result 0x40,
            // key 0x10 and word 0x20 give 0x30, which is capped to 0x20.
            ctx.R5 = ctx.R0 - ctx.R6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020806C8);
            ctx.R0 = 0x02106058;
            ctx.R1 = Loads.Word(ctx.R0 + 0x18);
            ctx.R0 = Loads.Word(ctx.R0 + 0x18);
            uint _t66 = ctx.R5;
            uint _t67 = ctx.R0;
            uint _t68 = _t66 - _t67;
            ctx.N = (int)_t68 < 0;
            ctx.V = (((_t66 ^ _t67) & (_t66 ^ _t68)) & (1u << 31)) != 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208069C, true); // branch to 0x0208069c
                goto _0208069C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080680, 1, true);
            ctx.R5 = ctx.R1;
        _0208069C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02080680, 2, true) + CPUTiming.FetchCycles(0x020806A0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020806C0);
            ctx.R0 = 0x0219EEC4;
            // FUN_0202E19C receives the victim's entry + 4 in r1 and r5 - 1 in r2.
            ctx.R1 = ctx.R4 + 4;
            uint _t69 = ctx.R5;
            uint _t70 = 1;
            uint _t71 = _t69 - _t70;
            ctx.N = (int)_t71 < 0;
            ctx.Z = _t71 == 0;
            ctx.C = _t69 >= _t70;
            ctx.V = (((_t69 ^ _t70) & (_t69 ^ _t71) & (1u << 31)) != 0);
            ctx.R2 = _t71;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E19C, true); // branch to 0x0202e19c
            ctx.R14 = 0x020806A7;
            Recomp.PushActiveCall(0x020806A6);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020806A6)) return;
        _020806A6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020806A0, 9, true); // after return from 0x0202e19c
            ctx.R0 = 1;
            // r5 is rounded down to even and a zero halfword is stored at entry + r5 + 2. For
            // example, r5 = 0x15 becomes 0x14 and clears entry + 0x16. The counter is then reset
            // to 0 and the key written into the first halfword.
            ctx.R5 = ctx.R5 & ~ctx.R0;
            ctx.R1 = 0;
            ctx.R0 = ctx.R4 + ctx.R5;
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            Memory.Write16(ctx.R4 + 2, (ushort)ctx.R1);
            Memory.Write16(ctx.R4, (ushort)ctx.R6);
            uint _t72 = ctx.R4;
            uint _t73 = 4;
            uint _t74 = _t72 + _t73;
            ctx.N = (int)_t74 < 0;
            ctx.Z = _t74 == 0;
            ctx.C = _t74 < _t72;
            ctx.V = (((_t72 ^ _t74) & (_t73 ^ _t74)) & (1u << 31)) != 0;
            ctx.R0 = _t74;
            // This epilogue matches the hit path, except that the restored r3 is the victim index
            // left in the scratch slot rather than the caller's r3.
            uint _t75 = ctx.R13;
            uint _t76 = _t75;
            ctx.R3 = Memory.Read32(_t76);
            ctx.R4 = Memory.Read32(_t76 + 4);
            ctx.R5 = Memory.Read32(_t76 + 8);
            ctx.R6 = Memory.Read32(_t76 + 12);
            ctx.R7 = Memory.Read32(_t76 + 16);
            uint _lrTmp79 = Memory.Read32(_t76 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t76, 6, false);
            ctx.R13 = _t75 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_lrTmp79, (_lrTmp79 & 1) != 0);  // branch to LR/PC
            if (((_lrTmp79 & ~1u)) != (_lr & ~1u)) {
                switch (_lrTmp79 & ~1u) {
                    case 0x02080600: goto _02080600;
                    case 0x02080616: goto _02080616;
                    case 0x02080618: goto _02080618;
                    case 0x0208062C: goto _0208062C;
                    case 0x02080646: goto _02080646;
                    case 0x02080650: goto _02080650;
                    case 0x02080656: goto _02080656;
                    case 0x0208067E: goto _0208067E;
                    case 0x0208069C: goto _0208069C;
                    default: break;
                }
                if ((_lrTmp79 & ~1u) >= 0x020805F6 && (_lrTmp79 & ~1u) < 0x020806CC) throw Recomp.JumpError("FUN_020805F4", 0x020806B6, _lrTmp79);
                uint _retLr = ctx.R14;
                Recomp.IndirectJump(ctx, _lrTmp79); Recomp.TailJump(ctx, _retLr, _lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_lrTmp79 & 1u) << 5), 255);
        }
    }
}
