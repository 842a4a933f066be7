/*
 * Runs one Thumb routine on the RecompContext. It saves R4–R7 and LR on the emulated stack,
 * reserves a 36-byte frame and keeps the incoming R0 in R5 and at SP+8 and SP+16. FUN_020A532C's
 * result, passed through FUN_02032D04, indexes a signed-byte table at 0x0219F804. A byte of -1
 * leads straight to FUN_020A4490(argument, -1). Any other byte leads to two more FUN_02032D04
 * lookups and a chain of calls on stack buffers; two signed comparisons then choose 1, 2 or 0 as
 * FUN_020A4490's second argument. Each call is bracketed by active-call bookkeeping so execution
 * can resume at its return label, costs accumulate in Scheduler.Cycles, and the epilogue returns
 * R5 in R0 and routes the popped PC.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

[PartialFuncCandidates]
public static partial class Funcs {
    public static partial class Original {
        // FUN_020CACE4 @ 0x020CACE4..0x020CAD9C
        // CPU Mode: Thumb
        // Frame Size: 36
        [RecompiledFunc(0x020CACE4, 0x020CAD9C)]
        public static void FUN_020CACE4(RecompContext ctx) {
            Recomp.NoteEntry(0x020CACE4);
            // t is the caller's return address without the Thumb bit; the epilogue compares the
            // popped value against it to tell a normal return from a jump elsewhere.
            var t = ctx.R14 & ~1u;
            // Each check tries one of this routine's return labels in address order, and the first
            // whose TakePendingResume succeeds skips the prologue and continues there; with no
            // resume pending, execution starts at the push.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020CACEE))
                goto L_020CACEE;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020CAD00))
                goto L_020CAD00;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020CAD18))
                goto L_020CAD18;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020CAD1C))
                goto L_020CAD1C;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020CAD26))
                goto L_020CAD26;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020CAD30))
                goto L_020CAD30;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020CAD3A))
                goto L_020CAD3A;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020CAD40))
                goto L_020CAD40;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020CAD5A))
                goto L_020CAD5A;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020CAD66))
                goto L_020CAD66;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020CAD6C))
                goto L_020CAD6C;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020CAD74))
                goto L_020CAD74;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020CAD80))
                goto L_020CAD80;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020CAD84))
                goto L_020CAD84;
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020CAD88))
                goto L_020CAD88;
            {
                // PUSH { r4, r5, r6, r7, r14 }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CACE0, 5, true);
                Recomp.NoteBlock(ctx, 0x020CACE4);
                // Events are serviced at the start of the block once the accumulated cycle count
                // reaches the next scheduled event time.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020CACE4);
                // The five registers fill SP-20..SP-1 in ascending register order, R4 lowest and
                // LR at SP-4, the same layout the epilogue reads back.
                uint addressPUSH = ctx.R13;
                uint baseAddressPUSH = addressPUSH - 20;
                Memory.Write32((uint)baseAddressPUSH + 0, ctx.R4);
                Memory.Write32((uint)baseAddressPUSH + 4, ctx.R5);
                Memory.Write32((uint)baseAddressPUSH + 8, ctx.R6);
                Memory.Write32((uint)baseAddressPUSH + 12, ctx.R7);
                Memory.Write32((uint)baseAddressPUSH + 16, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(baseAddressPUSH, 5, true);
                // After this and the 36-byte reservation below, SP sits 56 bytes under its entry
                // value; the epilogue undoes both in reverse order.
                ctx.R13 = addressPUSH - 20;
                // SUB r13, #36
                ctx.R13 = ctx.R13 - 36;
                // ADDS r5, r0, #0
                var valADDS = ctx.R0 + 0;
                // Adding zero leaves R0 unchanged, so N and Z reflect the argument while C and V
                // come out false; what matters later is R5 holding the argument.
                ctx.N = (int)valADDS < 0;
                ctx.Z = valADDS == 0;
                ctx.C = valADDS < ctx.R0;
                ctx.V = (int)((ctx.R0 ^ valADDS) & (0 ^ valADDS)) < 0;
                ctx.R5 = valADDS;
            }
            // BL 0x020A532C
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            // LR gets the return address with bit 0 set for Thumb, and the call is registered as
            // active so an unwind inside the callee can be matched to 0x020CACEE. R0 still holds
            // the argument here.
            ctx.R14 = 0x020CACEF;
            Recomp.PushActiveCall(0x020CACEE);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and resuming at the return label fails, this routine
            // returns at once without running its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CACEE)) return;
        L_020CACEE:
            {
                // R0 is FUN_020A532C's result. The words at SP+4, SP+8, SP+12 and SP+16 become
                // result, argument, result, argument, and FUN_02032D04 is then called with R0 =
                // SP+4 and R1 = 0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CACE0, 9, true);
                // ADD r4, r13, #4
                ctx.R4 = ctx.R13 + 4;
                // STR r0, [r13, #12]
                Memory.Write32((uint)(ctx.R13 + 12), ctx.R0);
                // STR r0, [r13, #4]
                Memory.Write32((uint)(ctx.R13 + 4), ctx.R0);
                // ADD r0, r4, #0
                var valADDS = ctx.R4 + 0;
                ctx.C = valADDS < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ valADDS) & (0 ^ valADDS)) < 0;
                ctx.R0 = valADDS;
                // MOVS r1, #0
                var valADDS1 = 0u;
                ctx.N = (int)valADDS1 < 0;
                ctx.Z = valADDS1 == 0;
                ctx.R1 = valADDS1;
                // STR r5, [r13, #16]
                Memory.Write32((uint)(ctx.R13 + 16), ctx.R5);
                // STR r5, [r13, #8]
                Memory.Write32((uint)(ctx.R13 + 8), ctx.R5);
            }
            // BL 0x02032D04
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x020CAD01;
            Recomp.PushActiveCall(0x020CAD00);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CAD00)) return;
        L_020CAD00:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAD00, 7, true);
                // LDR r1, =0x0219F804
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CAD90);
                // R1 is the table base; R0, the FUN_02032D04 result, is the byte index into it.
                ctx.R1 = 0x0219F804;
                // R6 keeps the entry address so the byte can be read again at 0x020CAD40. The read
                // that follows is sign-extended, so a stored 0xFF becomes 0xFFFFFFFF.
                ctx.R6 = ctx.R1 + ctx.R0;
                // LDRSB r1, [r1, r0]
                ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
                // MOV r0, #0
                ctx.R0 = 0;
                // SUB r0, #1
                ctx.R0 = ctx.R0 - 1;
                // CMP r1, r0
                var valSUB1 = ctx.R1 - ctx.R0;
                // R0 was built as 0 - 1 = 0xFFFFFFFF, so Z is set only when the table byte is -1;
                // every other value branches to 0x020CAD1C.
                ctx.Z = valSUB1 == 0;
                // BNE 0x020CAD1C
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAD1C, true);
                    goto L_020CAD1C;
                }
                // -1 entry: FUN_020A4490 is called with the argument reloaded from SP+8 and R1 = 0
                // - 1 = 0xFFFFFFFF.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAD00, 5, true);
                // MOV r1, #0
                ctx.R1 = 0;
                // LDR r0, [r13, #8]
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                // SUBS r1, #1
                var valSUB = ctx.R1 - 1;
                // For 0 - 1, N is set, Z is clear, C is clear because 0 >= 1 fails, and V is
                // clear.
                ctx.N = (int)valSUB < 0;
                ctx.Z = valSUB == 0;
                ctx.C = ctx.R1 >= 1;
                ctx.V = (int)((ctx.R1 ^ 1) & (ctx.R1 ^ valSUB)) < 0;
                ctx.R1 = valSUB;
                // BL 0x020A4490
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true);
                ctx.R14 = 0x020CAD19;
                Recomp.PushActiveCall(0x020CAD18);
                Funcs.FUN_020A4490(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CAD18)) return;
            }
        L_020CAD18:
            {
                // Both the -1 path and the other path set R5 to 1 before 0x020CAD88, where R5 is
                // copied into R0 as the return value.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAD00, 2, true);
                // MOV r5, #1
                ctx.R5 = 1;
                // B 0x020CAD88
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAD88, true);
                goto L_020CAD88;
            }
        L_020CAD1C:
            {
                // Second and third FUN_02032D04 calls on the same SP+4 block, with R1 = 1 and then
                // R1 = 2; their results are kept in R7 and R4.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAD00, 2, true) + CPUTiming.FetchCycles(0x020CAD20, 3, true);
                // ADD r0, r4, #0
                var valADDS2 = ctx.R4 + 0;
                ctx.C = valADDS2 < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ valADDS2) & (0 ^ valADDS2)) < 0;
                ctx.R0 = valADDS2;
                // MOV r1, #1
                ctx.R1 = 1;
                // MOVS r5, #1
                var valMOV = 1u;
                ctx.N = (int)valMOV < 0;
                ctx.Z = valMOV == 0;
                ctx.R5 = valMOV;
                // BL 0x02032D04
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
                ctx.R14 = 0x020CAD27;
                Recomp.PushActiveCall(0x020CAD26);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CAD26)) return;
            }
        L_020CAD26:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAD20, 5, true);
                // MOV r7, r0
                ctx.R7 = ctx.R0;
                // ADD r0, r4, #0
                var valADDS = ctx.R4 + 0;
                ctx.C = valADDS < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ valADDS) & (0 ^ valADDS)) < 0;
                ctx.R0 = valADDS;
                // MOVS r1, #2
                var valMOV = 2u;
                ctx.N = (int)valMOV < 0;
                ctx.Z = valMOV == 0;
                ctx.R1 = valMOV;
                // BL 0x02032D04
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
                ctx.R14 = 0x020CAD31;
                Recomp.PushActiveCall(0x020CAD30);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CAD30)) return;
            }
        L_020CAD30:
            {
                // R4 is the R1 = 2 lookup. FUN_02035AE4 gets the 16-byte area from SP+20 to the
                // frame end in R0 and the R1 = 1 lookup in R1; FUN_020760B4 then takes the same
                // area, and its R0 result is used below.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAD20, 5, true);
                // MOV r4, r0
                ctx.R4 = ctx.R0;
                // ADD r0, r13, #20
                ctx.R0 = ctx.R13 + 20;
                // ADDS r1, r7, #0
                var valADDS = ctx.R7 + 0;
                ctx.N = (int)valADDS < 0;
                ctx.Z = valADDS == 0;
                ctx.C = valADDS < ctx.R7;
                ctx.V = (int)((ctx.R7 ^ valADDS) & (0 ^ valADDS)) < 0;
                ctx.R1 = valADDS;
                // BL 0x02035AE4
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035AE4, true);
                ctx.R14 = 0x020CAD3B;
                Recomp.PushActiveCall(0x020CAD3A);
                Funcs.FUN_02035AE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CAD3A)) return;
            }
        L_020CAD3A:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAD20, 3, true);
                // ADD r0, r13, #20
                ctx.R0 = ctx.R13 + 20;
                // BL 0x020760B4
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020760B4, true);
                ctx.R14 = 0x020CAD41;
                Recomp.PushActiveCall(0x020CAD40);
                Funcs.FUN_020760B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CAD40)) return;
            }
        L_020CAD40:
            {
                // Reads the same sign-extended table byte again through R6, with R1 = 0 as the
                // offset.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAD40, 13, true);
                // MOV r1, #0
                ctx.R1 = 0;
                // LDRSB r2, [r6, r1]
                ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R6 + ctx.R1);
                // MOV r7, r4
                ctx.R7 = ctx.R4;
                // LDR r1, =598
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CAD94);
                ctx.R1 = 598;
                // MUL r7, r0
                var valMUL = ctx.R0 * ctx.R7;
                // R7 = R1 = 2 lookup times FUN_020760B4's result; for 3 and 4 this gives 12.
                ctx.R7 = valMUL;
                // LDR r0, =0x021A1B8C
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CAD98);
                ctx.R0 = 0x021A1B8C;
                // MUL r1, r2
                var valMUL1 = ctx.R2 * ctx.R1;
                // Entries are 598 bytes apart: a byte of 3 gives 1794 = 0x702, so R0 becomes
                // 0x021A1B8C + 0x702 = 0x021A228E. The multiply is unsigned 32-bit, so a negative
                // byte lands below the base.
                ctx.R1 = valMUL1;
                // ADDS r0, r0, r1
                var valADDS = ctx.R0 + ctx.R1;
                // The halfword at offset 32 of that entry becomes R6, the limit for the first
                // comparison. The entry address goes to SP+0, and SP itself is passed to
                // FUN_02076268 and later to FUN_02076174 and FUN_02076130.
                ctx.N = (int)valADDS < 0;
                ctx.Z = valADDS == 0;
                ctx.C = valADDS < ctx.R0;
                ctx.V = (int)((ctx.R0 ^ valADDS) & (ctx.R1 ^ valADDS)) < 0;
                ctx.R0 = valADDS;
                // LDRH r6, [r0, #32]
                ctx.R6 = Loads.Halfword(ctx.R0 + 32);
                // STR r0, [r13, #0]
                Memory.Write32((uint)(ctx.R13 + 0), ctx.R0);
                // MOV r0, r13
                ctx.R0 = ctx.R13;
                // BL 0x02076268
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02076268, true);
                ctx.R14 = 0x020CAD5B;
                Recomp.PushActiveCall(0x020CAD5A);
                Funcs.FUN_02076268(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CAD5A)) return;
            }
        L_020CAD5A:
            {
                // R0 = R4, the R1 = 2 lookup, plus FUN_02076268's result.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAD40, 3, true);
                // ADD r0, r4, r0
                ctx.R0 = ctx.R4 + ctx.R0;
                // CMP r0, r6
                var valSUB = ctx.R0 - ctx.R6;
                // BLE is taken when Z is set or N differs from V, that is when R0 <= R6 as signed
                // values: 10 against 12 goes to 0x020CAD66, while 13 against 12 falls through.
                ctx.N = (int)valSUB < 0;
                ctx.Z = valSUB == 0;
                ctx.C = ctx.R0 >= ctx.R6;
                ctx.V = (int)((ctx.R0 ^ ctx.R6) & (ctx.R0 ^ valSUB)) < 0;
                // BLE 0x020CAD66
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAD66, true);
                    goto L_020CAD66;
                }
                // Over the limit: FUN_020A4490 gets the argument and R1 = R5, which is 1 on this
                // path.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAD60, 3, true);
                // LDR r0, [r13, #8]
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                // ADDS r1, r5, #0
                var valADD = ctx.R5 + 0;
                ctx.N = (int)valADD < 0;
                ctx.Z = valADD == 0;
                ctx.C = valADD < ctx.R5;
                ctx.V = (int)((ctx.R5 ^ valADD) & (0 ^ valADD)) < 0;
                ctx.R1 = valADD;
                // B 0x020CAD84
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAD84, true);
                goto L_020CAD84;
            }
        L_020CAD66:
            {
                // Within the limit: FUN_02076174(SP)'s result is kept in R4, then
                // FUN_02076130(SP)'s result stays in R0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAD60, 3, true);
                // MOV r0, r13
                ctx.R0 = ctx.R13;
                // BL 0x02076174
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02076174, true);
                ctx.R14 = 0x020CAD6D;
                Recomp.PushActiveCall(0x020CAD6C);
                Funcs.FUN_02076174(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CAD6C)) return;
            }
        L_020CAD6C:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAD60, 4, true);
                // ADDS r4, r0, #0
                var valADD = ctx.R0 + 0;
                ctx.N = (int)valADD < 0;
                ctx.Z = valADD == 0;
                ctx.C = valADD < ctx.R0;
                ctx.V = (int)((ctx.R0 ^ valADD) & (0 ^ valADD)) < 0;
                ctx.R4 = valADD;
                // MOV r0, r13
                ctx.R0 = ctx.R13;
                // BL 0x02076130
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02076130, true);
                ctx.R14 = 0x020CAD75;
                Recomp.PushActiveCall(0x020CAD74);
                Funcs.FUN_02076130(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CAD74)) return;
            }
        L_020CAD74:
            {
                // R1 = product from 0x020CAD40 plus FUN_02076174's result, compared signed with
                // FUN_02076130's result. If greater, 2 is selected; otherwise 0x020CAD80 selects
                // 0. For example, 12 + 5 = 17 against 20 selects 0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAD60, 3, true);
                // ADD r1, r7, r4
                ctx.R1 = ctx.R7 + ctx.R4;
                // CMP r1, r0
                var valSUB = ctx.R1 - ctx.R0;
                ctx.N = (int)valSUB < 0;
                ctx.Z = valSUB == 0;
                ctx.C = ctx.R1 >= ctx.R0;
                ctx.V = (int)((ctx.R1 ^ ctx.R0) & (ctx.R1 ^ valSUB)) < 0;
                // BLE 0x020CAD80
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAD80, true);
                    goto L_020CAD80;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAD60, 3, true);
                // LDR r0, [r13, #8]
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                // MOVS r1, #2
                var valMOV = 2u;
                ctx.N = (int)valMOV < 0;
                ctx.Z = valMOV == 0;
                ctx.R1 = valMOV;
                // B 0x020CAD84
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CAD84, true);
                goto L_020CAD84;
            }
        L_020CAD80:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAD80, 2, true);
                // LDR r0, [r13, #8]
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                // MOVS r1, #0
                var valMOV = 0u;
                ctx.N = (int)valMOV < 0;
                ctx.Z = valMOV == 0;
                ctx.R1 = valMOV;
            }
        L_020CAD84:
            {
                // Shared call: FUN_020A4490 gets the argument from SP+8 in R0 and the selected
                // code 1, 2 or 0 in R1.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CAD80, 2, true);
                // BL 0x020A4490
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true);
                ctx.R14 = 0x020CAD89;
                Recomp.PushActiveCall(0x020CAD88);
                Funcs.FUN_020A4490(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CAD88)) return;
            }
        L_020CAD88:
            uint target;
            {
                // R0 takes R5 as the return value before the frame is released; the flags come out
                // with N and Z from R5 and C and V clear.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020CAD80, 3, true);
                // ADDS r0, r5, #0
                var valADDS3 = ctx.R5 + 0;
                ctx.N = (int)valADDS3 < 0;
                ctx.Z = valADDS3 == 0;
                ctx.C = valADDS3 < ctx.R5;
                ctx.V = (int)((ctx.R5 ^ valADDS3) & (0 ^ valADDS3)) < 0;
                ctx.R0 = valADDS3;
                // ADD r13, #36
                ctx.R13 = ctx.R13 + 36;
                // POP { r4, r5, r6, r7, pc }
                uint addressPOP = ctx.R13;
                // Registers are read back from SP in the order the prologue wrote them; the saved
                // LR goes into target instead of a register, and SP ends at its entry value.
                uint baseAddressPOP = addressPOP;
                ctx.R4 = Memory.Read32(baseAddressPOP + 0);
                ctx.R5 = Memory.Read32(baseAddressPOP + 4);
                ctx.R6 = Memory.Read32(baseAddressPOP + 8);
                ctx.R7 = Memory.Read32(baseAddressPOP + 12);
                target = Memory.Read32(baseAddressPOP + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(baseAddressPOP, 5, false);
                ctx.R13 = addressPOP + 20;
                // Bit 0 of the popped value selects Thumb or ARM timing for the jump.
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                // A popped address equal to the caller's return address is a plain return;
                // L_Return then sets CPSR bit 5, the Thumb state bit, from target bit 0.
                if ((target & ~1u) == t)
                    goto L_Return;
                uint destination = target & ~1u;
                // A popped address matching one of this routine's labels continues there as a
                // local jump.
                switch (destination) {
                    case 0x020CAD1C:
                        goto L_020CAD1C;
                    case 0x020CAD66:
                        goto L_020CAD66;
                    case 0x020CAD80:
                        goto L_020CAD80;
                    case 0x020CAD84:
                        goto L_020CAD84;
                    case 0x020CAD88:
                        goto L_020CAD88;
                }
                // Any other address from 0x020CACE6 through 0x020CAD9B raises a jump error naming
                // the POP at 0x020CAD8C; with unsigned subtraction, addresses below the start wrap
                // to large values and fail this test.
                if (destination - 0x020CACE6u < 182)
                    throw Recomp.JumpError("FUN_020CACE4", 0x020CAD8C, target);
                // Addresses outside the routine go through IndirectJump, after which TailJump
                // receives the LR value captured before that jump and the caller's return address
                // t.
                var returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, returnAddress, t);
            }
        L_Return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 255);
        }
    }
}
