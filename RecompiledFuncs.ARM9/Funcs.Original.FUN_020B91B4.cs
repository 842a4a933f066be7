/*
 * Runs a guest ARM Thumb routine on the register set in ctx. It saves R4–R7 and LR on the guest
 * stack, reserves 68 bytes of locals, then makes a fixed series of calls, passing arguments in
 * R0–R3 and any further ones in the first words at SP. The object pointer that arrives in R0 stays
 * in R4 throughout. The incoming R1 stays in R5 and picks one of two setup paths. Each call is
 * wrapped so that an unwind can leave the method and a later re-entry can jump straight to the
 * label after that call, while cycle costs accumulate in Scheduler.Cycles and pending events run
 * once that count reaches Scheduler.NextEvent.
 */
namespace RecompiledFuncs.ARM9;
using System;
using LibRecomp.ARM9;
using global::NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its inputs in ctx.R0 (an object pointer whose word at offset 12 is replaced during
        /// the run) and ctx.R1 (tested against 16 and 17). It leaves through the LR value popped
        /// from the guest stack at label L25, which decides between a plain return and a jump
        /// elsewhere.
        /// </summary>
        public static void FUN_020B91B4(LibRecomp.RecompContext ctx)
        {
            // Block at 0x020b91b4
            uint currentBlock = 34312628u;
            Recomp.NoteEntry(currentBlock);
            // Clearing bit 0 drops the Thumb marker so this can be compared with the popped return
            // target at the end. When the two match, the method returns normally instead of
            // dispatching the target as a jump.
            uint returnAddr = ctx.R14 & ~1u; // BX LR target
            // On re-entry after an unwind, each constant is the address given to PushActiveCall
            // before one of the calls below, and a match jumps to the label just after that call.
            // The prologue is skipped in that case, so the saved registers and the 68-byte local
            // area on the guest stack are reused as they were. If no constant matches, execution
            // falls through to the normal entry.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34312642u))
                    goto L1;
                if (Recomp.TakePendingResume(34312650u))
                    goto L2;
                if (Recomp.TakePendingResume(34312656u))
                    goto L3;
                if (Recomp.TakePendingResume(34312666u))
                    goto L4;
                if (Recomp.TakePendingResume(34312686u))
                    goto L5;
                if (Recomp.TakePendingResume(34312694u))
                    goto L6;
                if (Recomp.TakePendingResume(34312714u))
                    goto L7;
                if (Recomp.TakePendingResume(34312730u))
                    goto L8;
                if (Recomp.TakePendingResume(34312746u))
                    goto L9;
                if (Recomp.TakePendingResume(34312752u))
                    goto L10;
                if (Recomp.TakePendingResume(34312764u))
                    goto L11;
                if (Recomp.TakePendingResume(34312770u))
                    goto L12;
                if (Recomp.TakePendingResume(34312790u))
                    goto L13;
                if (Recomp.TakePendingResume(34312800u))
                    goto L14;
                if (Recomp.TakePendingResume(34312812u))
                    goto L15;
                if (Recomp.TakePendingResume(34312818u))
                    goto L16;
                if (Recomp.TakePendingResume(34312820u))
                    goto L17;
                if (Recomp.TakePendingResume(34312836u))
                    goto L18;
                if (Recomp.TakePendingResume(34312842u))
                    goto L19;
                if (Recomp.TakePendingResume(34312850u))
                    goto L20;
                if (Recomp.TakePendingResume(34312868u))
                    goto L21;
                if (Recomp.TakePendingResume(34312876u))
                    goto L22;
                if (Recomp.TakePendingResume(34312894u))
                    goto L23;
                if (Recomp.TakePendingResume(34312908u))
                    goto L24;
                if (Recomp.TakePendingResume(34312930u))
                    goto L25;
            }

            // Charges the fetch cost of the prologue instructions before any guest state is
            // touched.
            Scheduler.Cycles += CPUTiming.FetchCycles(34312608u, 6, true) + CPUTiming.FetchCycles(34312640u, 1, true);
            Recomp.NoteBlock(ctx, 34312628u);
            // Pending scheduler events are serviced only at block starts like this one, once the
            // accumulated cycle count has caught up with the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34312628u);
            }

            uint spSave0 = ctx.R13;
            // Emulates PUSH {r4-r7, lr}: the lowest saved register goes at the lowest address, 20
            // bytes below the old SP. The epilogue reads the words back at the same offsets (R4 at
            // +0 through LR at +16), so the two layouts must stay in step.
            uint spBase0 = unchecked(spSave0 - 20);
            Memory.Write32(spBase0, ctx.R4); // +0
            Memory.Write32(unchecked(spBase0 + 4), ctx.R5); // +4
            Memory.Write32(unchecked(spBase0 + 8), ctx.R6); // +8
            Memory.Write32(unchecked(spBase0 + 12), ctx.R7); // +12
            Memory.Write32(unchecked(spBase0 + 16), ctx.R14); // +16
            // The five stores form one sequential burst, so the cycle credit from SequentialSaving
            // is subtracted after the writes.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spBase0, 5, true);
            ctx.R13 = unchecked(spSave0 - 20);
            // Reserves 68 bytes of locals, released by the matching add at L25. Words at SP+0, +4
            // and +8 carry stack arguments for calls with more than four parameters, and SP+12
            // onward is a scratch buffer handed to several callees.
            ctx.R13 = unchecked(ctx.R13 - 68);
            // PUSH 0x01f0 executed
            // mov	r4, r0
            ctx.R4 = ctx.R0;
            // The constant in R0 comes from a literal word in the code, so a word-read cost for
            // that literal address is charged.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34312936u);
            ctx.R0 = 35216216u;
            // adds r5, r1, #0
            unchecked {
                uint X = ctx.R1;
                uint Y = 0u;
                uint R = X + Y;
                ctx.N = (int)R < 0;
                ctx.Z = R == 0;
                ctx.C = R < X;
                ctx.V = ((~(X ^ Y) & (X ^ R)) >> 31) != 0;
                ctx.R5 = R;
            }

            // Direct calls follow one pattern: charge the branch, set LR to the return point with
            // bit 0 set (34312642 + 1 = 34312643, a Thumb return), record the return point for
            // resume, call, then pop it.
            Scheduler.Cycles += CPUTiming.JumpCycles(33710456u, true);
            ctx.R14 = 34312643u;
            Recomp.PushActiveCall(34312642u);
            FUN_02026178(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind, TryResumeAt decides whether this method continues
            // at the label after the call. A false result makes the method return at once, leaving
            // guest registers and stack as they are.
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34312642u))
                    return;
            }

            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34312640u, 4, true) + CPUTiming.ReadWordCycles(34312940u);
            // R0 becomes the word at offset 72 of a structure whose address comes from a literal
            // constant, and that word is the only argument to FUN_0203C118.
            ctx.R0 = 34741492u;
            // ldr r0, [r0, #0x48]
            ctx.R0 = Loads.Word(ctx.R0 + 72);
            Scheduler.Cycles += CPUTiming.JumpCycles(33800472u, true);
            ctx.R14 = 34312651u;
            Recomp.PushActiveCall(34312650u);
            FUN_0203C118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34312650u))
                    return;
            }

            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34312640u, 3, true);
            // adds r0, r4, #0
            unchecked {
                uint X = ctx.R4;
                uint Y = 0u;
                uint R = X + Y;
                ctx.N = (int)R < 0;
                ctx.Z = R == 0;
                ctx.C = R < X;
                ctx.V = ((~(X ^ Y) & (X ^ R)) >> 31) != 0;
                ctx.R0 = R;
            }

            // Calls FUN_020D09B4 with the object pointer. Its R0 result is stored at [R4+12] right
            // after, and every later access to that field depends on this store.
            Scheduler.Cycles += CPUTiming.JumpCycles(34408884u, true);
            ctx.R14 = 34312657u;
            Recomp.PushActiveCall(34312656u);
            FUN_020D09B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34312656u))
                    return;
            }

            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34312640u, 5, true);
            // str	r0, [r4, #0xc]
            Memory.Write32(unchecked(ctx.R4 + 12), ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34312944u);
            ctx.R1 = 34566596u;
            // adds r0, r4, #0
            unchecked {
                uint X = ctx.R4;
                uint Y = 0u;
                uint R = X + Y;
                ctx.N = (int)R < 0;
                ctx.Z = R == 0;
                ctx.C = R < X;
                ctx.V = ((~(X ^ Y) & (X ^ R)) >> 31) != 0;
                ctx.R0 = R;
            }

            // Calls FUN_020D0730 with the object in R0 and a literal constant in R1.
            Scheduler.Cycles += CPUTiming.JumpCycles(34408240u, true);
            ctx.R14 = 34312667u;
            Recomp.PushActiveCall(34312666u);
            FUN_020D0730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34312666u))
                    return;
            }

            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34312640u, 3, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34312672u, 7, true);
            // ldr	r2, [r4, #0xc]
            ctx.R2 = Loads.Word(ctx.R4 + 12);
            // add	r6, sp, #0xc
            ctx.R6 = unchecked(ctx.R13 + 12);
            // ldrh	r3, [r2, #0x18]
            ctx.R3 = Loads.Halfword(ctx.R2 + 24);
            // movs	r2, 0x28
            ctx.R2 = 40;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34312948u);
            // Builds the address of a 40-byte record in a table at a literal base. For an index of
            // 3, R2 = 3 × 40 = 120 and R1 = 34542516 + 120 = 34542636. The record address and the
            // buffer pointer are the two arguments to FUN_020CFADC.
            ctx.R1 = 34542516u;
            // muls	r2, r3
            ctx.R2 = unchecked(ctx.R3 * ctx.R2);
            // mov	r0, r6
            ctx.R0 = ctx.R6;
            // adds	r1, r1, r2
            unchecked {
                uint X = ctx.R1;
                uint Y = ctx.R2;
                uint R = X + Y;
                ctx.N = (int)R < 0;
                ctx.Z = R == 0;
                ctx.C = R < X;
                ctx.V = ((~(X ^ Y) & (X ^ R)) >> 31) != 0;
                ctx.R1 = R;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(34405084u, true);
            ctx.R14 = 34312687u;
            Recomp.PushActiveCall(34312686u);
            FUN_020CFADC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34312686u))
                    return;
            }

            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34312672u, 2, true);
            // cmp	r5, #0x10
            {
                uint RD = unchecked(ctx.R5 - 16);
                ctx.Z = RD == 0;
            }
            // beq
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34312694u, true);
                goto L6;
            }

            // cmp	r5, #0x11
            Scheduler.Cycles += CPUTiming.FetchCycles(34312672u, 2, true);
            {
                uint RD = unchecked(ctx.R5 - 17);
                ctx.Z = RD == 0;
            }
            // bne
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34312820u, true);
                goto L17;
            }

            // The 16/17 path keeps the buffer pointer (SP+12) in R7, since R6 is about to be reset
            // to 0. Both FUN_020CFB7C calls below take that buffer as their first argument.
            L6:
            // mov	r7, sp
            Scheduler.Cycles += CPUTiming.FetchCycles(34312672u, 5, true) + CPUTiming.FetchCycles(34312704u, 5, true);
            ctx.R7 = unchecked(ctx.R13 + 12);
            // movs	r5, 2
            ctx.R5 = 2;
            // adds	r0, r7, #0
            unchecked {
                uint X = ctx.R7;
                uint Y = 0u;
                uint R = X + Y;
                ctx.C = R < X;
                ctx.V = ((~(X ^ Y) & (X ^ R)) >> 31) != 0;
                ctx.R0 = R;
            }

            // movs	r1, #0x10
            ctx.R1 = 16;
            // movs	r2, #0
            ctx.R2 = 0;
            // movs	r3, #0x1f
            ctx.R3 = 31;
            // str	r5, [sp, #0]
            Memory.Write32(ctx.R13, ctx.R5);
            // movs	r6, #0
            unchecked {
                uint RD = 0u;
                ctx.N = (int)RD < 0;
                ctx.Z = RD == 0;
            }
            // R6 = 0 is passed as the second argument to FUN_020D0918 at L8 and L10.
            ctx.R6 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34405244u, true);
            ctx.R14 = 34312715u;
            Recomp.PushActiveCall(34312714u);
            FUN_020CFB7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34312714u))
                    return;
            }

            L7:
            // movs	r0, #0x17
            Scheduler.Cycles += CPUTiming.FetchCycles(34312704u, 8, true);
            ctx.R0 = 23u;
            // str	r0, [sp, #0]
            Memory.Write32(ctx.R13, ctx.R0);
            // adds	r0, r7, #0
            unchecked {
                uint X = ctx.R7;
                uint Y = 0u;
                uint R = X + Y;
                ctx.C = R < X;
                ctx.V = ((~(X ^ Y) & (X ^ R)) >> 31) != 0;
                ctx.R0 = R;
            }

            // movs	r1, #0
            ctx.R1 = 0;
            // movs	r2, #3
            ctx.R2 = 3;
            // movs	r3, #0x1f
            unchecked {
                uint RD = 31u;
                ctx.N = (int)RD < 0;
                ctx.Z = RD == 0;
                ctx.R3 = RD;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(34405244u, true);
            ctx.R14 = 34312731u;
            Recomp.PushActiveCall(34312730u);
            FUN_020CFB7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34312730u))
                    return;
            }

            L8:
            // ldr	r0, [r4, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(34312704u, 3, true) + CPUTiming.FetchCycles(34312736u, 1, true);
            // Because R5 is 2, this reads the signed halfword at offset 2 of the block at [R4+12]
            // into R5.
            ctx.R0 = Loads.Word(ctx.R4 + 12);
            // ldrsh	r5, [r0, r5]
            ctx.R5 = Loads.SignedHalfword(ctx.R0 + ctx.R5);
            // cmp	r5, #0
            unchecked {
                uint X = ctx.R5;
                uint Y = 0u;
                uint RD = X - Y;
                ctx.N = (int)RD < 0;
                ctx.Z = RD == 0;
                ctx.V = ((((X ^ Y) & (X ^ RD))) >> 31) != 0;
            }
            // ble
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34312770u, true);
                goto L12;
            }

            // mov	r0, r4
            Scheduler.Cycles += CPUTiming.FetchCycles(34312736u, 4, true);
            ctx.R0 = ctx.R4;
            // adds r1, r6, #0
            unchecked {
                uint X = ctx.R6;
                uint Y = 0u;
                uint R = X + Y;
                ctx.N = (int)R < 0;
                ctx.Z = R == 0;
                ctx.C = R < X;
                ctx.V = ((~(X ^ Y) & (X ^ R)) >> 31) != 0;
                ctx.R1 = R;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(34408728u, true);
            ctx.R14 = 34312747u;
            Recomp.PushActiveCall(34312746u);
            FUN_020D0918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34312746u))
                    return;
            }

            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34312736u, 3, true);
            // adds	r1, r5, #0
            unchecked {
                uint X = ctx.R5;
                uint Y = 0u;
                uint R = X + Y;
                ctx.N = (int)R < 0;
                ctx.Z = R == 0;
                ctx.C = R < X;
                ctx.V = ((~(X ^ Y) & (X ^ R)) >> 31) != 0;
                ctx.R1 = R;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(34405796u, true);
            ctx.R14 = 34312753u;
            Recomp.PushActiveCall(34312752u);
            FUN_020CFDA4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34312752u))
                    return;
            }

            // A nonzero result from FUN_020CFDA4 skips the rest of this step. A zero result calls
            // FUN_020D0918(object, 0) again and passes its result, with R1 = 0, to FUN_020CFD88.
            L10:
            // cmp	r0, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(34312736u, 2, true);
            {
                uint RD = ctx.R0;
                ctx.Z = RD == 0;
            }
            // bne
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34312770u, true);
                goto L12;
            }

            // mov	r0, r4
            Scheduler.Cycles += CPUTiming.FetchCycles(34312736u, 4, true);
            ctx.R0 = ctx.R4;
            // adds r1, r6, #0
            unchecked {
                uint X = ctx.R6;
                uint Y = 0u;
                uint R = X + Y;
                ctx.N = (int)R < 0;
                ctx.Z = R == 0;
                ctx.C = R < X;
                ctx.V = ((~(X ^ Y) & (X ^ R)) >> 31) != 0;
                ctx.R1 = R;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(34408728u, true);
            ctx.R14 = 34312765u;
            Recomp.PushActiveCall(34312764u);
            FUN_020D0918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34312764u))
                    return;
            }

            L11:
            // adds	r1, r6, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(34312736u, 2, true) + CPUTiming.FetchCycles(34312768u, 1, true);
            unchecked {
                uint X = ctx.R6;
                uint Y = 0u;
                uint R = X + Y;
                ctx.N = (int)R < 0;
                ctx.Z = R == 0;
                ctx.C = R < X;
                ctx.V = ((~(X ^ Y) & (X ^ R)) >> 31) != 0;
                ctx.R1 = R;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(34405768u, true);
            ctx.R14 = 34312771u;
            Recomp.PushActiveCall(34312770u);
            FUN_020CFD88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34312770u))
                    return;
            }

            // Zeroing R7 makes the following load read the signed halfword at offset 0 of the
            // block. R7 also stays 0 as the second argument to FUN_020CFD88 at L15.
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34312768u, 5, true);
            // ldr	r0, [r4, #0xc]
            ctx.R0 = Loads.Word(ctx.R4 + 12);
            // ldrsh	r5, [r0, r7]
            ctx.R7 = 0;
            ctx.R5 = Loads.SignedHalfword(ctx.R0 + ctx.R7);
            // cmp	r5, #0
            {
                uint X = ctx.R5;
                uint Y = 0u;
                uint RD = X - Y;
                ctx.N = (int)RD < 0;
                ctx.Z = RD == 0;
                ctx.C = X >= Y;
                ctx.V = (((X ^ Y) & (X ^ RD)) >> 31) != 0;
            }
            // ble
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34312836u, true);
                goto L18;
            }

            // On a positive value, R6 becomes 1 and FUN_020D0918(object, 1) is called.
            Scheduler.Cycles += CPUTiming.FetchCycles(34312768u, 5, true);
            // adds	r0, r4, #0
            unchecked {
                uint X = ctx.R4;
                uint Y = 0u;
                uint R = X + Y;
                ctx.C = R < X;
                ctx.V = ((~(X ^ Y) & (X ^ R)) >> 31) != 0;
                ctx.R0 = R;
            }

            // movs	r1, #1
            ctx.R1 = 1;
            // movs	r6, #1
            unchecked {
                uint RD = 1u;
                ctx.N = (int)RD < 0;
                ctx.Z = RD == 0;
                ctx.R6 = RD;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(34408728u, true);
            ctx.R14 = 34312791u;
            Recomp.PushActiveCall(34312790u);
            FUN_020D0918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34312790u))
                    return;
            }

            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34312768u, 5, true);
            // subs r1, r5, #1
            unchecked {
                uint X = ctx.R5;
                uint Y = 1u;
                uint R = X - Y;
                ctx.V = ((((X ^ Y) & (X ^ R))) >> 31) != 0;
                ctx.R1 = R;
            }

            // lsls	r1, r1, #0x10
            ctx.R1 = ctx.R1 << 16;
            // asrs	r1, r1, #0x10
            unchecked {
                uint X = ctx.R1;
                uint Y = 16u;
                uint R = (uint)((int)X >> (int)Y);
                ctx.N = (int)R < 0;
                ctx.Z = R == 0;
                // C receives the last bit shifted out, bit 15 of the shifted value. No branch
                // reads it before the next call.
                if (Y > 0 && Y <= 32)
                    ctx.C = ((X >> (int)Math.Min(Y - 1, 31)) & 1) != 0;
                ctx.R1 = R;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34405796u, true);
            ctx.R14 = 34312801u;
            Recomp.PushActiveCall(34312800u);
            FUN_020CFDA4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34312800u))
                    return;
            }

            // As at L10, a nonzero result skips ahead, and a zero result calls
            // FUN_020D0918(object, 1) and then FUN_020CFD88 with that result and 0.
            L14:
            // cmp	r0, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(34312800u, 2, true);
            {
                uint X = ctx.R0;
                uint Y = 0u;
                uint RD = X - Y;
                ctx.N = (int)RD < 0;
                ctx.Z = RD == 0;
                ctx.C = X >= Y;
                ctx.V = (((X ^ Y) & (X ^ RD)) >> 31) != 0;
            }
            // bne
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34312836u, true);
                goto L18;
            }

            // mov	r0, r4
            Scheduler.Cycles += CPUTiming.FetchCycles(34312800u, 4, true);
            ctx.R0 = ctx.R4;
            // adds	r1, r6, #0
            unchecked {
                uint X = ctx.R6;
                uint Y = 0u;
                uint R = X + Y;
                ctx.N = (int)R < 0;
                ctx.Z = R == 0;
                ctx.C = R < X;
                ctx.V = ((~(X ^ Y) & (X ^ R)) >> 31) != 0;
                ctx.R1 = R;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(34408728u, true);
            ctx.R14 = 34312813u;
            Recomp.PushActiveCall(34312812u);
            FUN_020D0918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34312812u))
                    return;
            }

            L15:
            // adds	r1, r7, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(34312800u, 3, true);
            unchecked {
                uint X = ctx.R7;
                uint Y = 0u;
                uint R = X + Y;
                ctx.N = (int)R < 0;
                ctx.Z = R == 0;
                ctx.C = R < X;
                ctx.V = ((~(X ^ Y) & (X ^ R)) >> 31) != 0;
                ctx.R1 = R;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(34405768u, true);
            ctx.R14 = 34312819u;
            Recomp.PushActiveCall(34312818u);
            FUN_020CFD88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34312818u))
                    return;
            }

            L16:
            // b
            Scheduler.Cycles += CPUTiming.FetchCycles(34312800u, 1, true);
            // Ends the 16/17 path by jumping past the L17 path to the shared code at L18.
            Scheduler.Cycles += CPUTiming.JumpCycles(34312836u, true);
            goto L18;
            // Path for R5 other than 16 or 17. R6 still holds SP+12 from L4, so the buffer is
            // again the first argument: FUN_020CFB7C(buffer, 0, 0, 31, 23), with 23 passed at
            // [SP+0].
            L17:
            // movs	r0, #0x17
            Scheduler.Cycles += CPUTiming.FetchCycles(34312800u, 6, true) + CPUTiming.FetchCycles(34312832u, 2, true);
            ctx.R0 = 23u;
            // str	r0, [sp, #0]
            Memory.Write32(ctx.R13, ctx.R0);
            // adds	r0, r6, #0
            unchecked {
                uint X = ctx.R6;
                uint Y = 0u;
                uint R = X + Y;
                ctx.C = R < X;
                ctx.V = ((~(X ^ Y) & (X ^ R)) >> 31) != 0;
                ctx.R0 = R;
            }

            // movs	r1, #0
            ctx.R1 = 0u;
            // movs	r2, #0
            ctx.R2 = 0u;
            // movs	r3, #0x1f
            unchecked {
                uint RD = 31u;
                ctx.N = (int)RD < 0;
                ctx.Z = RD == 0;
                ctx.R3 = RD;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(34405244u, true);
            ctx.R14 = 34312837u;
            Recomp.PushActiveCall(34312836u);
            FUN_020CFB7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34312836u))
                    return;
            }

            // Both setup paths join here and hand the scratch buffer to FUN_020CFB34.
            L18:
            // add	r0, sp, #0xc
            Scheduler.Cycles += CPUTiming.FetchCycles(34312832u, 3, true);
            ctx.R0 = unchecked(ctx.R13 + 12);
            Scheduler.Cycles += CPUTiming.JumpCycles(34405172u, true);
            ctx.R14 = 34312843u;
            Recomp.PushActiveCall(34312842u);
            FUN_020CFB34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34312842u))
                    return;
            }

            L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(34312832u, 4, true);
            // adds	r0, r4, #0
            unchecked {
                uint X = ctx.R4;
                uint Y = 0u;
                uint R = X + Y;
                ctx.C = R < X;
                ctx.V = ((~(X ^ Y) & (X ^ R)) >> 31) != 0;
                ctx.R0 = R;
            }

            // movs	r1, #2
            unchecked {
                uint RD = 2u;
                ctx.N = (int)RD < 0;
                ctx.Z = RD == 0;
                ctx.R1 = RD;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34312851u;
            Recomp.PushActiveCall(34312850u);
            FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34312850u))
                    return;
            }

            L20:
            // ldr	r2, [r4, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(34312832u, 7, true) + CPUTiming.FetchCycles(34312864u, 2, true);
            // Computes a signed 16-bit value from the index halfword as (index × 16 + 35). An
            // index of 2 gives 67. An index of 4096 gives 65571, which the shift pair truncates to
            // 35. The call is FUN_020D04B0(result, 184, value).
            ctx.R2 = Loads.Word(ctx.R4 + 12);
            // movs	r1, #0xb8
            ctx.R1 = 184;
            // ldrh	r2, [r2, #0x18]
            ctx.R2 = Loads.Halfword(ctx.R2 + 24);
            // lsls	r2, r2, #4
            ctx.R2 = ctx.R2 << 4;
            // adds	r2, #0x23
            unchecked {
                uint X = ctx.R2;
                uint Y = 35u;
                uint R = X + Y;
                ctx.V = ((~(X ^ Y) & (X ^ R)) >> 31) != 0;
                ctx.R2 = R;
            }

            // lsls	r2, r2, #0x10
            ctx.R2 = ctx.R2 << 16;
            // asrs	r2, r2, #0x10
            unchecked {
                uint X = ctx.R2;
                uint Y = 16u;
                uint R = (uint)((int)X >> (int)Y);
                ctx.N = (int)R < 0;
                ctx.Z = R == 0;
                if (Y > 0 && Y <= 32)
                    ctx.C = ((X >> (int)Math.Min(Y - 1, 31)) & 1) != 0;
                ctx.R2 = R;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34407600u, true);
            ctx.R14 = 34312869u;
            Recomp.PushActiveCall(34312868u);
            FUN_020D04B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34312868u))
                    return;
            }

            L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(34312864u, 4, true);
            // adds	r0, r4, #0
            unchecked {
                uint X = ctx.R4;
                uint Y = 0u;
                uint R = X + Y;
                ctx.C = R < X;
                ctx.V = ((~(X ^ Y) & (X ^ R)) >> 31) != 0;
                ctx.R0 = R;
            }

            // movs	r1, #3
            unchecked {
                uint RD = 3u;
                ctx.N = (int)RD < 0;
                ctx.Z = RD == 0;
                ctx.R1 = RD;
            }

            // Same sequence as L19–L20 with 3 in place of 2 and 201 in place of 184, using the
            // same index-derived third argument.
            Scheduler.Cycles += CPUTiming.JumpCycles(34408716u, true);
            ctx.R14 = 34312877u;
            Recomp.PushActiveCall(34312876u);
            FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34312876u))
                    return;
            }

            L22:
            // ldr	r2, [r4, #0xc]
            Scheduler.Cycles += CPUTiming.FetchCycles(34312864u, 9, true);
            ctx.R2 = Loads.Word(ctx.R4 + 12);
            // movs	r1, #0xc9
            ctx.R1 = 201;
            // ldrh	r2, [r2, #0x18]
            ctx.R2 = Loads.Halfword(ctx.R2 + 24);
            // lsls	r2, r2, #4
            ctx.R2 = ctx.R2 << 4;
            // adds	r2, #0x23
            unchecked {
                uint X = ctx.R2;
                uint Y = 35u;
                uint R = X + Y;
                ctx.V = ((~(X ^ Y) & (X ^ R)) >> 31) != 0;
                ctx.R2 = R;
            }

            // lsls	r2, r2, #0x10
            ctx.R2 = ctx.R2 << 16;
            // asrs	r2, r2, #0x10
            unchecked {
                uint X = ctx.R2;
                uint Y = 16u;
                uint R = (uint)((int)X >> (int)Y);
                ctx.N = (int)R < 0;
                ctx.Z = R == 0;
                if (Y > 0 && Y <= 32)
                    ctx.C = ((X >> (int)Math.Min(Y - 1, 31)) & 1) != 0;
                ctx.R2 = R;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34407600u, true);
            ctx.R14 = 34312895u;
            Recomp.PushActiveCall(34312894u);
            FUN_020D04B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34312894u))
                    return;
            }

            L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(34312864u, 1, true) + CPUTiming.FetchCycles(34312896u, 6, true);
            // ldr	r0, [r4, #0xc]
            ctx.R0 = Loads.Word(ctx.R4 + 12);
            // ldrh	r0, [r0, #0x18]
            ctx.R0 = Loads.Halfword(ctx.R0 + 24);
            // str	r0, [r4, #0x10]
            Memory.Write32(ctx.R4 + 16, ctx.R0);
            // adds	r0, r4, #0
            unchecked {
                uint X = ctx.R4;
                uint Y = 0u;
                uint R = X + Y;
                ctx.N = (int)R < 0;
                ctx.Z = R == 0;
                ctx.C = R < X;
                ctx.V = ((~(X ^ Y) & (X ^ R)) >> 31) != 0;
                ctx.R0 = R;
            }

            // ldr	r1, [r0, #0]
            ctx.R1 = Loads.Word(ctx.R0);
            // ldr	r1, [r1, #0xc]
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            // blx	r1
            uint callTarget = ctx.R1;
            ctx.R14 = 34312909u;
            // Bit 0 of the target picks Thumb or ARM timing for the branch, and LookupFunc maps
            // the raw address to a callable method.
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget, (callTarget & 1u) != 0);
            ctx.R14 = 34312909u;
            Recomp.LookupFunc(callTarget)(ctx);
            if (Recomp.IsUnwinding)
            {
                // The address checked here is L24's address, the same constant that
                // TakePendingResume tests at entry.
                if (!Recomp.TryResumeAt(34312908u))
                    return;
            }

            // Sets up FUN_020B63AC with seven arguments: R0..R3 = 1, 1, 0, 4 and stack words 32,
            // 19, 1 at SP+0, +4 and +8.
            L24:
            // movs	r0, #0x20
            Scheduler.Cycles += CPUTiming.FetchCycles(34312896u, 10, true) + CPUTiming.FetchCycles(34312928u, 1, true);
            ctx.R0 = 32u;
            // str	r0, [sp, #0]
            Memory.Write32(ctx.R13, ctx.R0);
            // movs	r0, #0x13
            ctx.R0 = 19u;
            // str	r0, [sp, #4]
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            // movs	r0, #1
            ctx.R0 = 1u;
            // movs	r1, #1
            ctx.R1 = 1u;
            // movs	r2, #0
            ctx.R2 = 0u;
            // movs	r3, #4
            unchecked {
                uint RD = 4u;
                ctx.N = (int)RD < 0;
                ctx.Z = RD == 0;
                ctx.R3 = RD;
            }

            // str	r0, [sp, #8]
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34300844u, true);
            ctx.R14 = 34312931u;
            Recomp.PushActiveCall(34312930u);
            FUN_020B63AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(34312930u))
                    return;
            }

            // The fixed extra cycle is charged together with the fetch of the last two
            // instructions.
            L25:
            // add	sp, #0x44
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34312928u, 2, true);
            // pop	{r4, r5, r6, r7, pc}
            ctx.R13 = unchecked(ctx.R13 + 68);
            uint sp0 = ctx.R13;
            uint addr0 = sp0;
            ctx.R4 = Memory.Read32(addr0 + 0);
            ctx.R5 = Memory.Read32(addr0 + 4);
            ctx.R6 = Memory.Read32(addr0 + 8);
            ctx.R7 = Memory.Read32(addr0 + 12);
            // Bit 0 of the popped value is kept here and used below for the jump cost and the CPSR
            // update.
            uint tgt0 = Memory.Read32(addr0 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr0, 5, false);
            ctx.R13 = unchecked(sp0 + 20);
            Scheduler.Cycles += CPUTiming.JumpCycles(tgt0, (tgt0 & 1u) != 0);
            // A popped value different from the entry LR means the saved LR on the guest stack was
            // changed, so it is treated as a jump rather than a return.
            if ((tgt0 & ~1u) != returnAddr)
            {
                // A target equal to one of this method's own branch targets resumes at the
                // matching label.
                switch (tgt0 & ~1u)
                {
                    case 34312694u:
                        goto L6;
                    case 34312770u:
                        goto L12;
                    case 34312820u:
                        goto L17;
                    case 34312836u:
                        goto L18;
                    case 34312908u:
                        goto L24;
                }

                // Any other target inside the address range of this routine throws. For example,
                // 34312700 − 34312630 = 70, which is less than 322. A target below 34312630 wraps
                // to a large unsigned value and passes this check.
                if (unchecked((tgt0 & ~1u) - 34312630u) < 322u)
                    throw Recomp.JumpError("FUN_020B91B4", 34312932u, tgt0);
                // Remaining targets are handed to IndirectJump, then TailJump gets the LR value
                // read before that call together with the entry return address.
                uint nextFunc = ctx.R14;
                Recomp.IndirectJump(ctx, tgt0);

                Recomp.TailJump(ctx, nextFunc, returnAddr);
            }

            // Only CPSR bit 5 changes. It is cleared and then set from bit 0 of the return address,
            // so an odd return address leaves it set and an even one leaves it clear.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tgt0 & 1u) << 5), 0xFF);
            return;
        }
    }
}
