/*
 * Parses a zero-terminated byte string (pointer in R1) into bit masks and passes each mask to
 * FUN_020A8A3C, along with the R0 value saved on entry. The ARM register, flag, stack and cycle
 * state lives in ctx, Memory and Scheduler. Letters 'a' to 'y' select bits through a halfword jump
 * table, and letters joined by '|' OR into one mask that is passed on at the first later byte that
 * is not '|'. A '.' passes an all-ones mask and a space is skipped. R0 returns 1 at the
 * terminating zero, or 0 on any other byte, on a table entry that leads to the failure exit, or on
 * '|' directly before the end. Each block notes itself and runs pending events once
 * Scheduler.Cycles reaches Scheduler.NextEvent, and the function can be re-entered at a saved
 * block through the resume checks at the top.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects R0 as the value handed to every FUN_020A8A3C call, R1 as the string address and
        /// R14 as the return address. R4–R7 are saved and restored, and the function uses 40 bytes
        /// of stack while it runs.
        /// </summary>
        public static void FUN_020AAAD0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020AAAD0u);
            // Caller's return address with the Thumb bit cleared. The epilogue compares the popped
            // return address against it to tell a normal return from a jump elsewhere.
            uint _x2 = ctx.R14 & ~1u;
            // When a resume is pending, execution continues at the matching saved block address
            // instead of running the prologue. Each address listed is a point where a block starts
            // or a call returns.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020AAB00u)) goto L_020AAB00;
                if (Recomp.TakePendingResume(0x020AAB0Cu)) goto L_020AAB0C;
                if (Recomp.TakePendingResume(0x020AAB50u)) goto L_020AAB50;
                if (Recomp.TakePendingResume(0x020AAB52u)) goto L_020AAB52;
                if (Recomp.TakePendingResume(0x020AAB54u)) goto L_020AAB54;
                if (Recomp.TakePendingResume(0x020AAB58u)) goto L_020AAB58;
                if (Recomp.TakePendingResume(0x020AAB5Cu)) goto L_020AAB5C;
                if (Recomp.TakePendingResume(0x020AAB60u)) goto L_020AAB60;
                if (Recomp.TakePendingResume(0x020AAB64u)) goto L_020AAB64;
                if (Recomp.TakePendingResume(0x020AAB68u)) goto L_020AAB68;
                if (Recomp.TakePendingResume(0x020AAB6Cu)) goto L_020AAB6C;
                if (Recomp.TakePendingResume(0x020AAB70u)) goto L_020AAB70;
                if (Recomp.TakePendingResume(0x020AAB74u)) goto L_020AAB74;
                if (Recomp.TakePendingResume(0x020AAB7Au)) goto L_020AAB7A;
                if (Recomp.TakePendingResume(0x020AAB7Eu)) goto L_020AAB7E;
                if (Recomp.TakePendingResume(0x020AAB80u)) goto L_020AAB80;
                if (Recomp.TakePendingResume(0x020AAB82u)) goto L_020AAB82;
                if (Recomp.TakePendingResume(0x020AAB86u)) goto L_020AAB86;
                if (Recomp.TakePendingResume(0x020AAB8Au)) goto L_020AAB8A;
                if (Recomp.TakePendingResume(0x020AAB8Eu)) goto L_020AAB8E;
                if (Recomp.TakePendingResume(0x020AAB92u)) goto L_020AAB92;
                if (Recomp.TakePendingResume(0x020AAB98u)) goto L_020AAB98;
                if (Recomp.TakePendingResume(0x020AABA6u)) goto L_020AABA6;
                if (Recomp.TakePendingResume(0x020AABAAu)) goto L_020AABAA;
                if (Recomp.TakePendingResume(0x020AABAEu)) goto L_020AABAE;
                if (Recomp.TakePendingResume(0x020AABB2u)) goto L_020AABB2;
                if (Recomp.TakePendingResume(0x020AABC4u)) goto L_020AABC4;
                if (Recomp.TakePendingResume(0x020AABCCu)) goto L_020AABCC;
                if (Recomp.TakePendingResume(0x020AABD0u)) goto L_020AABD0;
                if (Recomp.TakePendingResume(0x020AABD8u)) goto L_020AABD8;
            }

            // PUSH {r4-r7, r14}
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAAC0u, 8, true) + CPUTiming.FetchCycles(0x020AAAE0u, 16, true);
            Recomp.NoteBlock(ctx, 0x020AAAD0u);
            // Events run at block boundaries, so the cycle total is brought up to date before this
            // check.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020AAAD0u);
            // Stores R4, R5, R6, R7 and R14 at ascending addresses from the new stack pointer, the
            // same order in which the closing LDMIA reloads them.
            uint _t3 = ctx.R13 - 20u;
            Memory.Write32(_t3, ctx.R4);
            Memory.Write32(_t3 + 4, ctx.R5);
            Memory.Write32(_t3 + 8, ctx.R6);
            Memory.Write32(_t3 + 12, ctx.R7);
            Memory.Write32(_t3 + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t3, 5, true);
            // A second 20-byte frame follows. [sp] holds the entry R0, [sp+4], [sp+8] and [sp+12]
            // hold bit constants, and [sp+16] is the mask slot whose address is passed to
            // FUN_020A8A3C.
            ctx.R13 -= 20u;
            // SUB r13, r13, #20
            ctx.R13 = ctx.R13 - 20u;
            // MOV r5, r1
            ctx.R5 = ctx.R1;
            // MOV r1, #65536
            ctx.R1 = 1u;
            // 1 << 16 is 0x10000, and the shift by 2 below gives 0x4000, stored at [sp+12].
            ctx.R1 = ctx.R1 << 16;
            // MOVS r1, r1, asr #2
            ctx.R1 = ctx.R1 >> 2;
            // STR r1, [r13, #12]
            Memory.Write32(ctx.R13 + 12u, ctx.R1);
            // MOV r1, #65536
            ctx.R1 = 1u;
            // 0x10000 >> 1 = 0x8000, stored at [sp+8].
            ctx.R1 = ctx.R1 << 16;
            // MOVS r1, r1, asr #1
            ctx.R1 = ctx.R1 >> 1;
            // STR r1, [r13, #8]
            Memory.Write32(ctx.R13 + 8u, ctx.R1);
            // MOV r1, #65536
            ctx.R1 = 1u;
            // 0x10000 >> 4 = 0x1000, stored at [sp+4].
            ctx.R1 = ctx.R1 << 16;
            // MOVS r1, r1, asr #4
            ctx.R1 = ctx.R1 >> 4;
            // STR r1, [r13, #4]
            Memory.Write32(ctx.R13 + 4u, ctx.R1);
            // MOV r1, #65536
            ctx.R1 = 1u;
            // R1 = 0x10000 again, so R7 becomes 0x800 and R6 becomes 0x400 below. R4 starts as the
            // string index 0, and both R0 and the mask slot start at 0.
            ctx.R1 = ctx.R1 << 16;
            // MOV r4, #0
            ctx.R4 = 0u;
            // STR r0, [r13]
            Memory.Write32(ctx.R13, ctx.R0);
            // STR r4, [r13, #16]
            Memory.Write32(ctx.R13 + 16u, ctx.R4);
            // MOVS r0, r4
            ctx.R0 = ctx.R4;
            // MOVS r7, r1, asr #5
            ctx.R7 = ctx.R1 >> 5;
            // MOVS r6, r1, asr #6
            ctx.R6 = ctx.R1 >> 6;
            // Enters at the loop test, so a string whose first byte is 0 returns 1 without any
            // call.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AABD0u, true);
            goto L_020AABD0;
        L_020AAB00:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAB00u, 2, true);
            Recomp.NoteBlock(ctx, 0x020AAB00u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020AAB00u);
            // CMP r1, #46
            {
                // Signed compare with 46 ('.'). Bytes are sign-extended when read, so values
                // 0x80–0xFF count as negative and take the below-46 path, where only 32 is
                // accepted.
                uint _op1 = ctx.R1; uint _op2 = 46u; uint _r = _op1 - _op2;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _op1 >= _op2; ctx.V = ((int)((_op1 ^ _op2) & (_op1 ^ _r)) < 0);
            }
            // BGT 0x020AAB0C
            if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020AAB0Cu, true); goto L_020AAB0C; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAB00u, 1, true);
            // BGE 0x020AAB98
            if (ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020AAB98u, true); goto L_020AAB98; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAB00u, 2, true);
            // CMP r1, #32
            {
                // Below 46, only a space (32) is accepted. Everything else goes to the failure
                // exit.
                uint _op1 = ctx.R1; uint _op2 = 32u; uint _r = _op1 - _op2;
                ctx.Z = _r == 0; ctx.C = _op1 >= _op2; ctx.V = ((int)((_op1 ^ _op2) & (_op1 ^ _r)) < 0);
            }
            // BEQ 0x020AABAA
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020AABAAu, true); goto L_020AABAA; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAB00u, 1, true);
            // B 0x020AABAE
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AABAEu, true); goto L_020AABAE;
        // Rebases the byte so 'a' (97) becomes 0 and 'y' (121) becomes 24. The unsigned BHI
        // rejects 'z' (25) and every byte from 47 to 96, which wraps to a large value.
        L_020AAB0C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAB00u, 3, true);
            // SUB r1, r1, #97
            ctx.R1 = ctx.R1 - 97u;
            // CMP r1, #24
            {
                uint _op1 = ctx.R1; uint _op2 = 24u; uint _r = _op1 - _op2;
                ctx.Z = _r == 0; ctx.C = _op1 >= _op2; ctx.V = ((int)((_op1 ^ _op2) & (_op1 ^ _r)) < 0);
            }
            // BHI 0x020AABAE
            if (ctx.C && !ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020AABAEu, true); goto L_020AABAE; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAB00u, 6, true);
            // ADD r1, r1, r1
            uint _a15 = ctx.R1; uint _b15 = ctx.R1; uint _r15 = _a15 + _b15; ctx.V = ((int)((_a15 ^ _r15) & (_b15 ^ _r15)) < 0); ctx.R1 = _r15;
            ctx.R1 = ctx.R1 + 0x020AAB18u;
            // LDRSH r1, [r1, #6]
            ctx.R1 = Loads.Halfword(ctx.R1 + 6u);
            // Shifting left 16 then arithmetic right 16 sign-extends the halfword, so table
            // offsets may be negative. C takes bit 15 of the loaded value.
            ctx.R1 = ctx.R1 << 16;
            uint _r17 = (uint)((int)ctx.R1 >> 16);
            ctx.C = (ctx.R1 & 0x8000) != 0;
            ctx.R1 = _r17;
            // ADD r15, r15, r1
            uint _t18 = 0x020AAB20u + ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t18, true);
            switch (_t18 & ~1u)
            {
                case 0x020AAB50u: goto L_020AAB50;
                case 0x020AAB58u: goto L_020AAB58;
                case 0x020AAB5Cu: goto L_020AAB5C;
                case 0x020AAB60u: goto L_020AAB60;
                case 0x020AAB64u: goto L_020AAB64;
                case 0x020AAB68u: goto L_020AAB68;
                case 0x020AAB6Cu: goto L_020AAB6C;
                case 0x020AAB70u: goto L_020AAB70;
                case 0x020AAB74u: goto L_020AAB74;
                case 0x020AAB7Au: goto L_020AAB7A;
                case 0x020AAB7Eu: goto L_020AAB7E;
                case 0x020AAB82u: goto L_020AAB82;
                case 0x020AAB86u: goto L_020AAB86;
                case 0x020AAB8Au: goto L_020AAB8A;
                case 0x020AAB8Eu: goto L_020AAB8E;
                case 0x020AAB92u: goto L_020AAB92;
                case 0x020AABAEu: goto L_020AABAE;
                default: throw Recomp.SwitchError(nameof(FUN_020AAAD0), 0x020AAB1Cu, _t18);
            }
        // Each table target puts one bit value into R1 and joins L_020AAB52, which ORs it into R0.
        // This entry falls through with the value 1.
        L_020AAB50:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAB40u, 1, true);
            // MOV r1, #1
            ctx.R1 = 1u;
        L_020AAB52:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAB40u, 1, true);
            Recomp.NoteBlock(ctx, 0x020AAB52u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020AAB52u);
            // ORR r0, r0, r1
            ctx.R0 = ctx.R0 | ctx.R1;
        // The mask is written to [sp+16] before the next byte is checked, because FUN_020A8A3C
        // receives only the slot's address.
        L_020AAB54:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAB40u, 2, true);
            Recomp.NoteBlock(ctx, 0x020AAB54u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020AAB54u);
            // STR r0, [r13, #16]
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AABB2u, true);
            goto L_020AABB2;
        L_020AAB58:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAB40u, 2, true);
            // MOV r1, #2
            ctx.R1 = 2u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AAB52u, true);
            goto L_020AAB52;
        L_020AAB5C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAB40u, 2, true);
            // MOV r1, #4
            ctx.R1 = 4u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AAB52u, true);
            goto L_020AAB52;
        L_020AAB60:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAB60u, 2, true);
            // MOV r1, #6
            ctx.R1 = 6u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AAB52u, true);
            goto L_020AAB52;
        L_020AAB64:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAB60u, 2, true);
            // MOV r1, #16
            ctx.R1 = 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AAB52u, true);
            goto L_020AAB52;
        L_020AAB68:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAB60u, 2, true);
            // MOV r1, #32
            ctx.R1 = 32u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AAB52u, true);
            goto L_020AAB52;
        L_020AAB6C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAB60u, 2, true);
            // MOV r1, #64
            ctx.R1 = 64u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AAB52u, true);
            goto L_020AAB52;
        L_020AAB70:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAB60u, 2, true);
            // MOV r1, #128
            ctx.R1 = 128u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AAB52u, true);
            goto L_020AAB52;
        // 3 << 8 = 0x300, so this entry sets two bits at once.
        L_020AAB74:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAB60u, 3, true);
            // MOV r1, #3
            ctx.R1 = 3u;
            // MOV r1, r1, lsl #8
            ctx.R1 = ctx.R1 << 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AAB52u, true);
            goto L_020AAB52;
        L_020AAB7A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAB60u, 2, true);
            // MOV r1, #8
            ctx.R1 = 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AAB52u, true);
            goto L_020AAB52;
        // Two entries OR R6 (0x400) or R7 (0x800) straight into R0 and then reach the store
        // through L_020AAB80, bypassing R1.
        L_020AAB7E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAB60u, 1, true);
            // ORR r0, r0, r6
            ctx.R0 = ctx.R0 | ctx.R6;
        L_020AAB80:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAB80u, 1, true);
            Recomp.NoteBlock(ctx, 0x020AAB80u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020AAB80u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AAB54u, true);
            goto L_020AAB54;
        L_020AAB82:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAB80u, 2, true);
            // ORR r0, r0, r7
            ctx.R0 = ctx.R0 | ctx.R7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AAB80u, true);
            goto L_020AAB80;
        // These three entries read the stack constants 0x1000, 0x8000 and 0x4000, while L_020AAB92
        // builds 0x10000 directly.
        L_020AAB86:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAB80u, 2, true);
            // LDR r1, [r13, #4]
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AAB52u, true);
            goto L_020AAB52;
        L_020AAB8A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAB80u, 2, true);
            // LDR r1, [r13, #8]
            ctx.R1 = Loads.Word(ctx.R13 + 8u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AAB52u, true);
            goto L_020AAB52;
        L_020AAB8E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAB80u, 2, true);
            // LDR r1, [r13, #12]
            ctx.R1 = Loads.Word(ctx.R13 + 12u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AAB52u, true);
            goto L_020AAB52;
        L_020AAB92:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAB80u, 3, true);
            // MOV r1, #65536
            ctx.R1 = 1u;
            ctx.R1 = ctx.R1 << 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AAB52u, true);
            goto L_020AAB52;
        // For '.', the mask becomes ~0 = 0xFFFFFFFF, which is stored and passed at once without
        // checking for '|'.
        L_020AAB98:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AAB80u, 4, true) + CPUTiming.FetchCycles(0x020AABA0u, 3, true);
            // MOV r0, #0
            ctx.R0 = 0u;
            // MVNS r0, r0
            uint _t19 = ~ctx.R0;
            ctx.N = (int)_t19 < 0; ctx.Z = _t19 == 0;
            ctx.R0 = _t19;
            // STR r0, [r13, #16]
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
            // LDR r0, [r13]
            ctx.R0 = Loads.Word(ctx.R13);
            // ADD r1, r13, #16
            ctx.R1 = ctx.R13 + 16u;
            // Each call gets R0 = the entry R0 reloaded from [sp] and R1 = the address of the mask
            // slot. Any registers the callee may change are not relied on afterwards, except
            // R4–R7.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8A3Cu, true);
            // The return address is set with bit 0, marking Thumb state. If an unwind is in
            // progress and cannot resume at the return block, the function leaves at once.
            ctx.R14 = 0x020AABA7u;
            Recomp.PushActiveCall(0x020AABA6u);
            Funcs.FUN_020A8A3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AABA6u)) return;
        // Steps past the '.', then clears R0 and the mask slot at L_020AABCC before the loop
        // continues.
        L_020AABA6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AABA0u, 2, true);
            // ADD r4, r4, #1
            ctx.R4 = ctx.R4 + 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AABCCu, true);
            goto L_020AABCC;
        // A space is skipped and leaves R0 and the mask slot as they are.
        L_020AABAA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AABA0u, 2, true);
            // ADD r4, r4, #1
            ctx.R4 = ctx.R4 + 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AABD0u, true);
            goto L_020AABD0;
        // Failure exit with R0 = 0. Masks already passed to FUN_020A8A3C stay passed, since
        // nothing is undone.
        L_020AABAE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AABA0u, 2, true);
            Recomp.NoteBlock(ctx, 0x020AABAEu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020AABAEu);
            // MOVS r0, #0
            uint _t20 = 0u;
            ctx.N = (int)_t20 < 0; ctx.Z = _t20 == 0;
            ctx.R0 = _t20;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AABD8u, true); goto L_020AABD8;
        // Moves past the letter just handled and reads the following byte to decide whether the
        // group continues.
        L_020AABB2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AABA0u, 4, true);
            // ADD r4, r4, #1
            ctx.R4 = ctx.R4 + 1u;
            // LDRSB r1, [r5, r4]
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R4);
            // CMP r1, #124
            {
                uint _op1 = ctx.R1; uint _op2 = 124u; uint _r = _op1 - _op2;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _op1 >= _op2; ctx.V = ((int)((_op1 ^ _op2) & (_op1 ^ _r)) < 0);
            }
            // BNE 0x020AABC4
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020AABC4u, true); goto L_020AABC4; }
            // On '|', the separator is skipped and another byte is required. A nonzero byte loops
            // back with R0 still holding the mask, so the next letter ORs into it. A zero after
            // '|' fails.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AABA0u, 3, true) + CPUTiming.FetchCycles(0x020AABC0u, 1, true);
            // ADD r4, r4, #1
            ctx.R4 = ctx.R4 + 1u;
            // LDRSB r1, [r5, r4]
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R4);
            // CMP r1, #0
            {
                uint _op1 = ctx.R1; uint _op2 = 0u; uint _r = _op1 - _op2;
                ctx.Z = _r == 0; ctx.C = _op1 >= _op2; ctx.V = ((int)((_op1 ^ _op2) & (_op1 ^ _r)) < 0);
            }
            // BNE 0x020AABD0
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020AABD0u, true); goto L_020AABD0; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AABC0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AABAEu, true); goto L_020AABAE;
        // Any byte other than '|' closes the group, and the mask is passed on before R0 and the
        // slot are cleared. That byte is not consumed and is handled by the loop test. For
        // example, in "x|y" the mask is passed once, on reaching the zero after "y".
        L_020AABC4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AABC0u, 4, true);
            // LDR r0, [r13]
            ctx.R0 = Loads.Word(ctx.R13);
            // ADD r1, r13, #16
            ctx.R1 = ctx.R13 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8A3Cu, true);
            ctx.R14 = 0x020AABCDu;
            Recomp.PushActiveCall(0x020AABCCu);
            Funcs.FUN_020A8A3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AABCCu)) return;
        L_020AABCC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AABC0u, 2, true);
            // MOV r0, #0
            ctx.R0 = 0u;
            // STR r0, [r13, #16]
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
        // Loop head. A zero byte ends the string with R0 = 1, and any other byte is dispatched at
        // L_020AAB00.
        L_020AABD0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AABC0u, 3, true);
            // LDRSB r1, [r5, r4]
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R4);
            // CMP r1, #0
            {
                uint _op1 = ctx.R1; uint _op2 = 0u; uint _r = _op1 - _op2;
                ctx.Z = _r == 0; ctx.C = _op1 >= _op2; ctx.V = ((int)((_op1 ^ _op2) & (_op1 ^ _r)) < 0);
            }
            // BNE 0x020AAB00
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020AAB00u, true); goto L_020AAB00; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AABC0u, 1, true);
            // MOVS r0, #1
            uint _t23 = 1u;
            ctx.N = (int)_t23 < 0; ctx.Z = _t23 == 0;
            ctx.R0 = _t23;
        // The epilogue removes the 20-byte local frame, then reloads R4–R7 and the saved return
        // address from the push area and advances R13 past it.
        L_020AABD8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AABC0u, 2, true);
            // ADD r13, r13, #20
            ctx.R13 = ctx.R13 + 20u;
            uint _t21 = ctx.R13;
            uint _a21 = _t21;
            // LDMIA r13, {r4, r5, r6, r7, r14}
            ctx.R4 = Memory.Read32(_a21);
            ctx.R5 = Memory.Read32(_a21 + 4);
            ctx.R6 = Memory.Read32(_a21 + 8);
            ctx.R7 = Memory.Read32(_a21 + 12);
            uint _t22 = Memory.Read32(_a21 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_a21, 5, false);
            ctx.R13 = _t21 + 20;
            // Bit 0 of the popped address selects Thumb (1) or ARM (0) timing for the jump.
            Scheduler.Cycles += CPUTiming.JumpCycles(_t22, (_t22 & 1) != 0);
            // BX r14
            if ((_t22 & ~1u) == _x2) goto L_Return;
            // Any other popped address is matched against this function's own labels. The odd
            // addresses 0x020AAB51 and 0x020AAB53 are sent to the indirect-jump path.
            switch (_t22 & ~1u)
            {
                case 0x020AAB00u: goto L_020AAB00;
                case 0x020AAB0Cu: goto L_020AAB0C;
                case 0x020AAB50u: goto L_020AAB50;
                case 0x020AAB51u: goto L_IndirectJump;
                case 0x020AAB52u: goto L_020AAB52;
                case 0x020AAB53u: goto L_IndirectJump;
                case 0x020AAB54u: goto L_020AAB54;
                case 0x020AAB58u: goto L_020AAB58;
                case 0x020AAB5Cu: goto L_020AAB5C;
                case 0x020AAB60u: goto L_020AAB60;
                case 0x020AAB64u: goto L_020AAB64;
                case 0x020AAB68u: goto L_020AAB68;
                case 0x020AAB6Cu: goto L_020AAB6C;
                case 0x020AAB70u: goto L_020AAB70;
                case 0x020AAB74u: goto L_020AAB74;
                case 0x020AAB7Au: goto L_020AAB7A;
                case 0x020AAB7Eu: goto L_020AAB7E;
                case 0x020AAB80u: goto L_020AAB80;
                case 0x020AAB82u: goto L_020AAB82;
                case 0x020AAB86u: goto L_020AAB86;
                case 0x020AAB8Au: goto L_020AAB8A;
                case 0x020AAB8Eu: goto L_020AAB8E;
                case 0x020AAB92u: goto L_020AAB92;
                case 0x020AAB98u: goto L_020AAB98;
                case 0x020AABAAu: goto L_020AABAA;
                case 0x020AABAEu: goto L_020AABAE;
                case 0x020AABB2u: goto L_020AABB2;
                case 0x020AABC4u: goto L_020AABC4;
                case 0x020AABCCu: goto L_020AABCC;
                case 0x020AABD0u: goto L_020AABD0;
                case 0x020AABD8u: goto L_020AABD8;
            }
        // A target inside 0x020AAAD2 to 0x020AABDB that has no label throws JumpError. Targets
        // outside that range go to Recomp.IndirectJump, followed by TailJump with the R14 held
        // before that jump and the caller's return address.
        L_IndirectJump:
            if ((_t22 & ~1u) - 0x020AAAD2u < 266u)
                throw Recomp.JumpError(nameof(FUN_020AAAD0), 0x020AABDAu, _t22);
            uint _r14 = ctx.R14;
            Recomp.IndirectJump(ctx, _t22);
            Recomp.TailJump(ctx, _r14, _x2);
        // 4294967263 is ~0x20. It clears the CPSR T bit (bit 5) and then sets it from bit 0 of the
        // return address, so the caller continues in the state that address encodes.
        L_Return:
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((_t22 & 1u) << 5), 255);
        }
    }
}
