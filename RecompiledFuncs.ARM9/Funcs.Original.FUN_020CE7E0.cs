using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.Shifter;
using System.Diagnostics.CodeAnalysis;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Sets up the object at r0 using r1, which is stored as a signed byte at r4+0xE8F. It
        /// fills 16 entries of 0xC8 bytes from r4+0x174, loads r4+0xA8 and r4+0xE80 for modes 1, 3
        /// and 12, builds up to five parts from a 0x14-stride table, applies the mode's position
        /// row and returns r4. Cycle counts are kept, and execution can re-enter at any labelled
        /// point.
        /// </summary>
        [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "No need any class for func")]
        public static void FUN_020CE7E0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CE7E0);
            // sub_020CE7E0
            uint _l_00 = ctx.R14 & ~1u;

            // A resume jumps straight to a label past the prologue. So the frame pushed on the
            // first run must still be on the guest stack, and R4–R7 must hold the values they had
            // then, because the code after each label reads them.
            if (Recomp.HasPendingResume)
            {
                // Addresses are tried in this order and the first match jumps, so at most one
                // label is entered. Every resume label in the body needs an entry here.
                if (Recomp.TakePendingResume(0x020CE7EE)) goto _RESUME_020CE7EE;
                if (Recomp.TakePendingResume(0x020CE7FA)) goto _RESUME_020CE7FA;
                if (Recomp.TakePendingResume(0x020CE80E)) goto _RESUME_020CE80E;
                if (Recomp.TakePendingResume(0x020CE832)) goto _RESUME_020CE832;
                if (Recomp.TakePendingResume(0x020CE83E)) goto _RESUME_020CE83E;
                if (Recomp.TakePendingResume(0x020CE848)) goto _RESUME_020CE848;
                if (Recomp.TakePendingResume(0x020CE850)) goto _RESUME_020CE850;
                if (Recomp.TakePendingResume(0x020CE862)) goto _RESUME_020CE862;
                if (Recomp.TakePendingResume(0x020CE876)) goto _RESUME_020CE876;
                if (Recomp.TakePendingResume(0x020CE880)) goto _RESUME_020CE880;
                if (Recomp.TakePendingResume(0x020CE888)) goto _RESUME_020CE888;
                if (Recomp.TakePendingResume(0x020CE890)) goto _RESUME_020CE890;
                if (Recomp.TakePendingResume(0x020CE89C)) goto _RESUME_020CE89C;
                if (Recomp.TakePendingResume(0x020CE8A4)) goto _RESUME_020CE8A4;
                if (Recomp.TakePendingResume(0x020CE8AE)) goto _RESUME_020CE8AE;
                if (Recomp.TakePendingResume(0x020CE8D2)) goto _RESUME_020CE8D2;
                if (Recomp.TakePendingResume(0x020CE8E2)) goto _RESUME_020CE8E2;
                if (Recomp.TakePendingResume(0x020CE8EA)) goto _RESUME_020CE8EA;
                if (Recomp.TakePendingResume(0x020CE8F8)) goto _RESUME_020CE8F8;
                if (Recomp.TakePendingResume(0x020CE8FE)) goto _RESUME_020CE8FE;
                if (Recomp.TakePendingResume(0x020CE924)) goto _RESUME_020CE924;
                if (Recomp.TakePendingResume(0x020CE934)) goto _RESUME_020CE934;
                if (Recomp.TakePendingResume(0x020CE966)) goto _RESUME_020CE966;
                if (Recomp.TakePendingResume(0x020CE984)) goto _RESUME_020CE984;
                if (Recomp.TakePendingResume(0x020CE98C)) goto _RESUME_020CE98C;
                if (Recomp.TakePendingResume(0x020CE998)) goto _RESUME_020CE998;
                if (Recomp.TakePendingResume(0x020CE9AA)) goto _RESUME_020CE9AA;
                if (Recomp.TakePendingResume(0x020CE9B4)) goto _RESUME_020CE9B4;
                if (Recomp.TakePendingResume(0x020CE9C2)) goto _RESUME_020CE9C2;
                if (Recomp.TakePendingResume(0x020CE9CE)) goto _RESUME_020CE9CE;
                if (Recomp.TakePendingResume(0x020CE9D8)) goto _RESUME_020CE9D8;
                if (Recomp.TakePendingResume(0x020CE9E2)) goto _RESUME_020CE9E2;
                if (Recomp.TakePendingResume(0x020CEA1A)) goto _RESUME_020CEA1A;
                if (Recomp.TakePendingResume(0x020CEA22)) goto _RESUME_020CEA22;
                if (Recomp.TakePendingResume(0x020CEA34)) goto _RESUME_020CEA34;
                if (Recomp.TakePendingResume(0x020CEA36)) goto _RESUME_020CEA36;
                if (Recomp.TakePendingResume(0x020CEA40)) goto _RESUME_020CEA40;
                if (Recomp.TakePendingResume(0x020CEA48)) goto _RESUME_020CEA48;
                if (Recomp.TakePendingResume(0x020CEA4E)) goto _RESUME_020CEA4E;
                if (Recomp.TakePendingResume(0x020CEA5E)) goto _RESUME_020CEA5E;
                if (Recomp.TakePendingResume(0x020CEA72)) goto _RESUME_020CEA72;
                if (Recomp.TakePendingResume(0x020CEA84)) goto _RESUME_020CEA84;
                if (Recomp.TakePendingResume(0x020CEA88)) goto _RESUME_020CEA88;
                if (Recomp.TakePendingResume(0x020CEAAE)) goto _RESUME_020CEAAE;
                if (Recomp.TakePendingResume(0x020CEAB0)) goto _RESUME_020CEAB0;
                if (Recomp.TakePendingResume(0x020CEABA)) goto _RESUME_020CEABA;
                if (Recomp.TakePendingResume(0x020CEACE)) goto _RESUME_020CEACE;
                if (Recomp.TakePendingResume(0x020CEAEA)) goto _RESUME_020CEAEA;
                if (Recomp.TakePendingResume(0x020CEAF8)) goto _RESUME_020CEAF8;
                if (Recomp.TakePendingResume(0x020CEB0A)) goto _RESUME_020CEB0A;
                if (Recomp.TakePendingResume(0x020CEB26)) goto _RESUME_020CEB26;
                if (Recomp.TakePendingResume(0x020CEB2E)) goto _RESUME_020CEB2E;
                if (Recomp.TakePendingResume(0x020CEB7C)) goto _RESUME_020CEB7C;
                if (Recomp.TakePendingResume(0x020CEB84)) goto _RESUME_020CEB84;
                if (Recomp.TakePendingResume(0x020CEB8C)) goto _RESUME_020CEB8C;
                if (Recomp.TakePendingResume(0x020CEBBE)) goto _RESUME_020CEBBE;
                if (Recomp.TakePendingResume(0x020CEBC4)) goto _RESUME_020CEBC4;
                if (Recomp.TakePendingResume(0x020CEBE6)) goto _RESUME_020CEBE6;
                if (Recomp.TakePendingResume(0x020CEC0A)) goto _RESUME_020CEC0A;
                if (Recomp.TakePendingResume(0x020CEC40)) goto _RESUME_020CEC40;
                if (Recomp.TakePendingResume(0x020CEC8A)) goto _RESUME_020CEC8A;
                if (Recomp.TakePendingResume(0x020CECA4)) goto _RESUME_020CECA4;
                if (Recomp.TakePendingResume(0x020CECB0)) goto _RESUME_020CECB0;
                if (Recomp.TakePendingResume(0x020CECBC)) goto _RESUME_020CECBC;
                if (Recomp.TakePendingResume(0x020CECC4)) goto _RESUME_020CECC4;
                if (Recomp.TakePendingResume(0x020CECD6)) goto _RESUME_020CECD6;
                if (Recomp.TakePendingResume(0x020CECDE)) goto _RESUME_020CECDE;
                if (Recomp.TakePendingResume(0x020CED42)) goto _RESUME_020CED42;
                if (Recomp.TakePendingResume(0x020CED48)) goto _RESUME_020CED48;
            }

            // The first argument is the 32-byte line and the second is the count of halfwords
            // fetched in it. From 0x020CE7E0 up to the bl's return point at 0x020CE7EE is 7
            // halfwords. A run that crosses a line is split: 0x020CE7FA to 0x020CE80E is 3
            // halfwords in the 0x020CE7E0 line plus 7 in the 0x020CE800 line.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE7E0, 7, true);
            Recomp.NoteBlock(ctx, 0x020CE7E0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020CE7E0);
            // push {r4, r5, r6, r7, r14}
            uint _ea_0 = ctx.R13;
            // The five words go below SP with R14 at the highest address, and R13 is lowered only
            // after the writes. The whole frame is 20 + 0x1FC + 0xC8 = 728 bytes.
            uint _ea_1 = _ea_0 - 20;
            Write32(_ea_1, ctx.R4);
            Write32(_ea_1 + 4, ctx.R5);
            Write32(_ea_1 + 8, ctx.R6);
            Write32(_ea_1 + 12, ctx.R7);
            Write32(_ea_1 + 16, ctx.R14);
            // This credits back the saving for five sequential writes starting at _ea_1.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea_1, 5, true);
            ctx.R13 = _ea_0 - 20;

            // sub sp, sp, #0x1fc
            ctx.R13 = ctx.R13 - 0x1fc;

            // sub sp, sp, #0xc8
            ctx.R13 = ctx.R13 - 0xc8;

            // mov r4, r0
            ctx.R4 = ctx.R0;

            // adds r5, r1, #0
            uint _l_12 = ctx.R1;
            uint _l_13 = 0;
            uint _l_14 = _l_12 + _l_13;
            // Adding 0 never carries or overflows, so C and V always end false, while N and Z
            // follow r1.
            ctx.N = (int)_l_14 < 0;
            ctx.Z = _l_14 == 0;
            ctx.C = _l_14 < _l_12;
            ctx.V = (int)((_l_12 ^ _l_14) & (_l_13 ^ _l_14)) < 0;
            ctx.R5 = _l_14;

            // bl #0x20cdc7c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CDC7C, true);
            ctx.R14 = 0x020CE7EF;
            // The active-call entry is the return address without the Thumb bit. R14 above has bit
            // 0 set so the return resumes in Thumb state.
            Recomp.PushActiveCall(0x020CE7EE);
            Funcs.FUN_020CDC7C(ctx);
            Recomp.PopActiveCall();
            // While a callee is unwinding, this frame returns at once unless the resume target is
            // this call's return point. Nothing after the call runs on the way out.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE7EE))
                return;
            _RESUME_020CE7EE:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE7E0, 6, true);
            // ldr r0, =0x02100e3c
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CEB34);
            // The literal is folded into the constant, but a word read is still charged at its
            // pool address, 0x020CEB34. Every literal below follows the same pattern.
            ctx.R0 = 0x02100E3C;

            // str r0, [r4]
            Write32(ctx.R4, ctx.R0);

            // mov r0, r4
            ctx.R0 = ctx.R4;

            // adds r0, #0xac
            uint _l_15 = ctx.R0;
            uint _l_16 = 0xac;
            uint _l_17 = _l_15 + _l_16;
            ctx.N = (int)_l_17 < 0;
            ctx.Z = _l_17 == 0;
            ctx.C = _l_17 < _l_15;
            ctx.V = (int)((_l_15 ^ _l_17) & (_l_16 ^ _l_17)) < 0;
            ctx.R0 = _l_17;

            // bl #0x20cdf70
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CDF70, true);
            ctx.R14 = 0x020CE7FB;
            Recomp.PushActiveCall(0x020CE7FA);
            Funcs.FUN_020CDF70(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE7FA))
                return;
            _RESUME_020CE7FA:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE7E0, 3, true) + CPUTiming.FetchCycles(0x020CE800, 7, true);
            // ldr r0, =0x0206ba7d
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CEB38);
            // FUN_0201ABF0 receives r0 = r4+0x174, r1 = 16, r2 = 0xC8, the r3 literal, and a fifth
            // argument in the word at [sp]. This 16 × 0xC8 layout is the same one the loop at
            // 0x020CE8FE walks.
            ctx.R0 = 0x0206BA7D;

            // mov r7, #0x5d
            ctx.R7 = 0x5d;

            // lsl r7, r7, #2
            ctx.R7 = ctx.R7 << 2;

            // str r0, [sp]
            Write32(ctx.R13, ctx.R0);

            // ldr r3, =0x020ce7d5
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CEB3C);
            ctx.R3 = 0x020CE7D5;

            // adds r0, r4, r7
            uint _l_18 = ctx.R4;
            uint _l_19 = ctx.R7;
            uint _l_20 = _l_18 + _l_19;
            // Only C and V are set here, because the movs below sets N and Z before any branch
            // reads them. Flag updates are left out wherever a later instruction overwrites them
            // first.
            ctx.C = _l_20 < _l_18;
            ctx.V = (int)((_l_18 ^ _l_20) & (_l_19 ^ _l_20)) < 0;
            ctx.R0 = _l_20;

            // mov r1, #0x10
            ctx.R1 = 0x10;

            // movs r2, #0xc8
            uint _l_21 = 0xc8;
            ctx.N = (int)_l_21 < 0;
            ctx.Z = _l_21 == 0;
            ctx.R2 = _l_21;

            // bl #0x201abf0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ABF0, true);
            ctx.R14 = 0x020CE80F;
            Recomp.PushActiveCall(0x020CE80E);
            Funcs.FUN_0201ABF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE80E))
                return;
            _RESUME_020CE80E:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE800, 9, true) + CPUTiming.FetchCycles(0x020CE820, 9, true);
            // ldr r6, =0xe8f
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CEB40);
            // 0xE8F is the byte slot for the second argument. Other offsets are derived from it:
            // 0xE8F − 0x9B = 0xDF4, − 3 = 0xE8C and − 2 = 0xE8D. Changing it moves all of them.
            ctx.R6 = 0xe8f;

            // ldr r1, =0x0219f804
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CEB44);
            // The second argument's low byte is kept at r4+0xE8F and read back as a signed byte.
            // Values 0x80–0xFF therefore index the table at 0x0219F804 below its base; 0xFF reads
            // the byte just before it. The table's own byte is also read signed.
            ctx.R1 = 0x0219F804;

            // strb r5, [r4, r6]
            Write8(ctx.R4 + ctx.R6, (byte)ctx.R5);

            // ldrsb r2, [r4, r6]
            ctx.R2 = (uint)(sbyte)Read8(ctx.R4 + ctx.R6);

            // ldr r0, =0x021a1b8c
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CEB48);
            ctx.R0 = 0x021A1B8C;

            // ldrsb r2, [r1, r2]
            ctx.R2 = (uint)(sbyte)Read8(ctx.R1 + ctx.R2);

            // mov r1, r7
            ctx.R1 = ctx.R7;

            // add r1, #0xe2
            ctx.R1 = ctx.R1 + 0xe2;

            // mul r1, r2
            uint _l_22 = ctx.R2 * ctx.R1;
            // The stride is 0x174 + 0xE2 = 0x256. A table byte of 2 selects 0x021A1B8C + 0x4AC =
            // 0x021A2038. The product is 32-bit, so a negative byte gives an address below
            // 0x021A1B8C.
            ctx.R1 = _l_22;

            // add r1, r0, r1
            ctx.R1 = ctx.R0 + ctx.R1;

            // mov r0, r1
            ctx.R0 = ctx.R1;

            // str r0, [sp, #0x30]
            Write32(ctx.R13 + 48, ctx.R0);

            // adds r0, #0x14
            uint _l_23 = ctx.R0;
            // sp+0x30 first holds the selected entry and is then replaced by entry+0x14. All later
            // reads through it (+7, i × 0x14 + 0x50, i × 0x14 + 0x57) are relative to entry+0x14.
            uint _l_24 = 0x14;
            uint _l_25 = _l_23 + _l_24;
            ctx.N = (int)_l_25 < 0;
            ctx.Z = _l_25 == 0;
            ctx.C = _l_25 < _l_23;
            ctx.V = (int)((_l_23 ^ _l_25) & (_l_24 ^ _l_25)) < 0;
            ctx.R0 = _l_25;

            // str r0, [sp, #0x30]
            Write32(ctx.R13 + 48, ctx.R0);

            // ldrh r1, [r1, #0x14]
            ctx.R1 = Loads.Halfword(ctx.R1 + 0x14);

            // add r0, sp, #0x150
            ctx.R0 = ctx.R13 + 0x150;

            // bl #0x205b030
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B030, true);
            ctx.R14 = 0x020CE833;
            Recomp.PushActiveCall(0x020CE832);
            Funcs.FUN_0205B030(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE832))
                return;
            _RESUME_020CE832:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE820, 6, true);
            // ldr r1, =0x021121c9
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CEB4C);
            ctx.R1 = 0x021121C9;

            // add r0, sp, #0x224
            ctx.R0 = ctx.R13 + 0x224;

            // mov r5, #0
            ctx.R5 = 0;

            // movs r2, #0
            uint _l_26 = 0;
            ctx.N = (int)_l_26 < 0;
            ctx.Z = _l_26 == 0;
            ctx.R2 = _l_26;

            // bl #0x202e01c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E01C, true);
            ctx.R14 = 0x020CE83F;
            Recomp.PushActiveCall(0x020CE83E);
            Funcs.FUN_0202E01C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE83E))
                return;
            _RESUME_020CE83E:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE820, 1, true) + CPUTiming.FetchCycles(0x020CE840, 4, true);
            // subs r1, r5, #1
            uint _l_27 = ctx.R5;
            // 0 − 1 gives 0xFFFFFFFF (r5 was set to 0 just above). It is kept at sp+0x34 and is
            // also the second argument of the later FUN_0202DD10 call on sp+0x184.
            uint _l_28 = 1;
            uint _l_29 = _l_27 - _l_28;
            ctx.N = (int)_l_29 < 0;
            ctx.Z = _l_29 == 0;
            ctx.C = _l_27 >= _l_28;
            ctx.V = (int)((_l_27 ^ _l_28) & (_l_27 ^ _l_29)) < 0;
            ctx.R1 = _l_29;

            // add r0, sp, #0x224
            ctx.R0 = ctx.R13 + 0x224;

            // str r1, [sp, #0x34]
            Write32(ctx.R13 + 52, ctx.R1);

            // bl #0x202dd10
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DD10, true);
            ctx.R14 = 0x020CE849;
            Recomp.PushActiveCall(0x020CE848);
            Funcs.FUN_0202DD10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE848))
                return;
            _RESUME_020CE848:;

            // The results kept at sp+0x2C and later sp+0x64 are used until the end, where both go
            // to FUN_02026CE8. These slots must not be reused before then.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE840, 4, true);
            // str r0, [sp, #0x2c]
            Write32(ctx.R13 + 44, ctx.R0);

            // add r0, sp, #0x224
            ctx.R0 = ctx.R13 + 0x224;

            // bl #0x202e040
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
            ctx.R14 = 0x020CE851;
            Recomp.PushActiveCall(0x020CE850);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE850))
                return;
            _RESUME_020CE850:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE840, 8, true) + CPUTiming.FetchCycles(0x020CE860, 1, true);
            // mov r0, r6
            ctx.R0 = ctx.R6;

            // sub r0, #0x9b
            ctx.R0 = ctx.R0 - 0x9b;

            // mov r2, #0x8c
            ctx.R2 = 0x8c;

            // str r2, [sp, #0x38]
            Write32(ctx.R13 + 56, ctx.R2);

            // adds r0, r4, r0
            uint _l_30 = ctx.R4;
            // 0x174 + 16 × 0xC8 = 0xDF4, directly after the 16 entries. 0x8C bytes are cleared
            // there (0xDF4 to 0xE80), which is 5 × 0x1C: one 0x1C record for each part handled in
            // the loop at 0x020CEA88.
            uint _l_31 = ctx.R0;
            uint _l_32 = _l_30 + _l_31;
            ctx.C = _l_32 < _l_30;
            ctx.V = (int)((_l_30 ^ _l_32) & (_l_31 ^ _l_32)) < 0;
            ctx.R0 = _l_32;

            // mov r1, #0
            ctx.R1 = 0;

            // movs r2, #0x8c
            uint _l_33 = 0x8c;
            ctx.N = (int)_l_33 < 0;
            ctx.Z = _l_33 == 0;
            ctx.R2 = _l_33;

            // bl #0x1ff98e8
            Scheduler.Cycles += 2;
            // Calls into the 0x01FF9xxx range are charged a flat 2 cycles rather than JumpCycles.
            ctx.R14 = 0x020CE863;
            Recomp.PushActiveCall(0x020CE862);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE862))
                return;
            _RESUME_020CE862:;

            // 0xE8C and 0xE8D are zeroed here. 0xE8C gathers one bit per part in the loop at
            // 0x020CEA88, so it must start at 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE860, 10, true);
            // sub r0, r6, #3
            ctx.R0 = ctx.R6 - 3;

            // strb r5, [r4, r0]
            Write8(ctx.R4 + ctx.R0, (byte)ctx.R5);

            // subs r0, r6, #2
            uint _l_34 = ctx.R6;
            uint _l_35 = 2;
            uint _l_36 = _l_34 - _l_35;
            ctx.N = (int)_l_36 < 0;
            ctx.Z = _l_36 == 0;
            ctx.C = _l_34 >= _l_35;
            ctx.V = (int)((_l_34 ^ _l_35) & (_l_34 ^ _l_36)) < 0;
            ctx.R0 = _l_36;

            // strb r5, [r4, r0]
            Write8(ctx.R4 + ctx.R0, (byte)ctx.R5);

            // add r2, sp, #0x170
            ctx.R2 = ctx.R13 + 0x170;

            // ldrb r2, [r2, #0x12]
            ctx.R2 = Read8(ctx.R2 + 0x12);

            // ldr r1, =0x02112217
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CEB50);
            ctx.R1 = 0x02112217;

            // add r0, sp, #0x110
            ctx.R0 = ctx.R13 + 0x110;

            // bl #0x200fbc4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4, true);
            ctx.R14 = 0x020CE877;
            Recomp.PushActiveCall(0x020CE876);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE876))
                return;
            _RESUME_020CE876:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE860, 5, true);
            // add r0, sp, #0x184
            ctx.R0 = ctx.R13 + 0x184;

            // add r1, sp, #0x110
            ctx.R1 = ctx.R13 + 0x110;

            // movs r2, #0
            uint _l_37 = 0;
            ctx.N = (int)_l_37 < 0;
            ctx.Z = _l_37 == 0;
            ctx.R2 = _l_37;

            // bl #0x202e01c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E01C, true);
            ctx.R14 = 0x020CE881;
            Recomp.PushActiveCall(0x020CE880);
            Funcs.FUN_0202E01C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE880))
                return;
            _RESUME_020CE880:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE880, 4, true);
            // ldr r1, [sp, #0x34]
            ctx.R1 = Loads.Word(ctx.R13 + 0x34);

            // add r0, sp, #0x184
            ctx.R0 = ctx.R13 + 0x184;

            // bl #0x202dd10
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DD10, true);
            ctx.R14 = 0x020CE889;
            Recomp.PushActiveCall(0x020CE888);
            Funcs.FUN_0202DD10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE888))
                return;
            _RESUME_020CE888:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE880, 4, true);
            // str r0, [sp, #0x64]
            Write32(ctx.R13 + 100, ctx.R0);

            // add r0, sp, #0x184
            ctx.R0 = ctx.R13 + 0x184;

            // bl #0x202e040
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
            ctx.R14 = 0x020CE891;
            Recomp.PushActiveCall(0x020CE890);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE890))
                return;
            _RESUME_020CE890:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE880, 6, true);
            // add r2, sp, #0x170
            ctx.R2 = ctx.R13 + 0x170;

            // ldrb r2, [r2, #0x12]
            ctx.R2 = Read8(ctx.R2 + 0x12);

            // ldr r1, =0x0211222e
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CEB54);
            ctx.R1 = 0x0211222E;

            // add r0, sp, #0x110
            ctx.R0 = ctx.R13 + 0x110;

            // bl #0x200fbc4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4, true);
            ctx.R14 = 0x020CE89D;
            Recomp.PushActiveCall(0x020CE89C);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE89C))
                return;
            _RESUME_020CE89C:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE880, 2, true) + CPUTiming.FetchCycles(0x020CE8A0, 2, true);
            // add r0, sp, #0x110
            ctx.R0 = ctx.R13 + 0x110;

            // movs r1, #0
            uint _l_38 = 0;
            ctx.N = (int)_l_38 < 0;
            ctx.Z = _l_38 == 0;
            ctx.R1 = _l_38;

            // bl #0x202d5e8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D5E8, true);
            ctx.R14 = 0x020CE8A5;
            Recomp.PushActiveCall(0x020CE8A4);
            Funcs.FUN_0202D5E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE8A4))
                return;
            _RESUME_020CE8A4:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE8A0, 5, true);
            // str r0, [sp, #0x6c]
            Write32(ctx.R13 + 108, ctx.R0);

            // add r0, sp, #0x6c
            ctx.R0 = ctx.R13 + 0x6c;

            // movs r1, #0
            uint _l_39 = 0;
            ctx.N = (int)_l_39 < 0;
            ctx.Z = _l_39 == 0;
            ctx.R1 = _l_39;

            // bl #0x2023278
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02023278, true);
            ctx.R14 = 0x020CE8AF;
            Recomp.PushActiveCall(0x020CE8AE);
            Funcs.FUN_02023278(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE8AE))
                return;
            _RESUME_020CE8AE:;

            // These are the arguments for the call through [[r4+0xAC]+0xC]: r0 = r4+0xAC, r1 =
            // word at result+0xBC, r2 = word at result+0xC4, r3 = 3, with stack words 2, 1 and r5
            // = 0. Here result is FUN_02023278's return, also kept at sp+0x3C.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE8A0, 9, true) + CPUTiming.FetchCycles(0x020CE8C0, 9, true);
            // mov r2, r0
            ctx.R2 = ctx.R0;

            // str r0, [sp, #0x3c]
            Write32(ctx.R13 + 60, ctx.R0);

            // mov r0, #2
            ctx.R0 = 2;

            // str r0, [sp]
            Write32(ctx.R13, ctx.R0);

            // mov r0, #1
            ctx.R0 = 1;

            // str r0, [sp, #4]
            Write32(ctx.R13 + 4, ctx.R0);

            // mov r0, r4
            ctx.R0 = ctx.R4;

            // str r5, [sp, #8]
            Write32(ctx.R13 + 8, ctx.R5);

            // add r0, #0xac
            ctx.R0 = ctx.R0 + 0xac;

            // ldr r6, [r0]
            ctx.R6 = Loads.Word(ctx.R0);

            // adds r2, #0xb8
            uint _l_40 = ctx.R2;
            uint _l_41 = 0xb8;
            uint _l_42 = _l_40 + _l_41;
            ctx.C = _l_42 < _l_40;
            ctx.V = (int)((_l_40 ^ _l_42) & (_l_41 ^ _l_42)) < 0;
            ctx.R2 = _l_42;

            // ldr r1, [r2, #4]
            ctx.R1 = Loads.Word(ctx.R2 + 4);

            // str r6, [sp, #0x40]
            Write32(ctx.R13 + 64, ctx.R6);

            // ldr r6, [r6, #0xc]
            ctx.R6 = Loads.Word(ctx.R6 + 12);

            // ldr r2, [r2, #0xc]
            ctx.R2 = Loads.Word(ctx.R2 + 12);

            // movs r3, #3
            uint _l_43 = 3;
            ctx.N = (int)_l_43 < 0;
            ctx.Z = _l_43 == 0;
            ctx.R3 = _l_43;

            // str r6, [sp, #0x40]
            Write32(ctx.R13 + 64, ctx.R6);

            // blx r6
            uint _l_44 = ctx.R6;
            // An indirect call resolves its target through LookupFunc and is charged for Thumb or
            // ARM by bit 0 of the target. Unlike the bl calls it pushes no active-call entry, but
            // the unwinding check still names this return point.
            ctx.R14 = 0x020CE8D3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_l_44, (_l_44 & 1) != 0);
            ctx.R14 = 0x020CE8D3;
            Recomp.LookupFunc(_l_44).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE8D2))
                return;
            _RESUME_020CE8D2:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE8C0, 7, true) + CPUTiming.FetchCycles(0x020CE8E0, 1, true);
            // ldr r0, [sp, #0x38]
            ctx.R0 = Loads.Word(ctx.R13 + 0x38);

            // mov r1, #0
            ctx.R1 = 0;

            // add r0, #0xd8
            ctx.R0 = ctx.R0 + 0xd8;

            // str r0, [sp, #0x38]
            Write32(ctx.R13 + 56, ctx.R0);

            // adds r0, r4, r0
            uint _l_45 = ctx.R4;
            // [sp+0x38] held 0x8C, and adding 0xD8 makes it 0x164. So 0x10 bytes from r4+0x164 to
            // r4+0x174 are cleared, right before the 16 entries.
            uint _l_46 = ctx.R0;
            uint _l_47 = _l_45 + _l_46;
            ctx.C = _l_47 < _l_45;
            ctx.V = (int)((_l_45 ^ _l_47) & (_l_46 ^ _l_47)) < 0;
            ctx.R0 = _l_47;

            // movs r2, #0x10
            uint _l_48 = 0x10;
            ctx.N = (int)_l_48 < 0;
            ctx.Z = _l_48 == 0;
            ctx.R2 = _l_48;

            // bl #0x1ff98e8
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020CE8E3;
            Recomp.PushActiveCall(0x020CE8E2);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE8E2))
                return;
            _RESUME_020CE8E2:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE8E0, 4, true);
            // mov r0, r4
            ctx.R0 = ctx.R4;

            // adds r0, #0xac
            uint _l_49 = ctx.R0;
            uint _l_50 = 0xac;
            uint _l_51 = _l_49 + _l_50;
            ctx.N = (int)_l_51 < 0;
            ctx.Z = _l_51 == 0;
            ctx.C = _l_51 < _l_49;
            ctx.V = (int)((_l_49 ^ _l_51) & (_l_50 ^ _l_51)) < 0;
            ctx.R0 = _l_51;

            // bl #0x206ba94
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BA94, true);
            ctx.R14 = 0x020CE8EB;
            Recomp.PushActiveCall(0x020CE8EA);
            Funcs.FUN_0206BA94(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE8EA))
                return;
            _RESUME_020CE8EA:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE8E0, 7, true);
            // mov r0, r4
            ctx.R0 = ctx.R4;

            // ldr r1, [sp, #0x3c]
            ctx.R1 = Loads.Word(ctx.R13 + 0x3c);

            // adds r0, #0xac
            uint _l_52 = ctx.R0;
            uint _l_53 = 0xac;
            uint _l_54 = _l_52 + _l_53;
            ctx.C = _l_54 < _l_52;
            ctx.V = (int)((_l_52 ^ _l_54) & (_l_53 ^ _l_54)) < 0;
            ctx.R0 = _l_54;

            // mov r2, #0
            ctx.R2 = 0;

            // movs r3, #0
            uint _l_55 = 0;
            ctx.N = (int)_l_55 < 0;
            ctx.Z = _l_55 == 0;
            ctx.R3 = _l_55;

            // bl #0x20ce088
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CE088, true);
            ctx.R14 = 0x020CE8F9;
            Recomp.PushActiveCall(0x020CE8F8);
            Funcs.FUN_020CE088(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE8F8))
                return;
            _RESUME_020CE8F8:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE8E0, 3, true);
            // add r0, r4, r7
            ctx.R0 = ctx.R4 + ctx.R7;

            // str r0, [sp, #0x44]
            Write32(ctx.R13 + 68, ctx.R0);

            // add r7, #0x8c
            ctx.R7 = ctx.R7 + 0x8c;

            // This is the loop head. The entry address is [sp+0x44] + r5 × 0xC8; for example r5 =
            // 3 gives r4+0x174+0x258 = r4+0x3CC. r7 = 0x174 + 0x8C = 0x200 is passed unchanged as
            // r1 each pass. Events are checked here so the scheduler can run during the loop.
            _RESUME_020CE8FE:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE8E0, 1, true) + CPUTiming.FetchCycles(0x020CE900, 16, true) + CPUTiming.FetchCycles(0x020CE920, 2, true);
            Recomp.NoteBlock(ctx, 0x020CE8FE);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020CE8FE);
            // mov r0, #0xc8
            ctx.R0 = 0xc8;

            // mul r0, r5
            uint _l_56 = ctx.R5 * ctx.R0;
            ctx.R0 = _l_56;

            // str r0, [sp, #0x18]
            Write32(ctx.R13 + 24, ctx.R0);

            // mov r0, #1
            ctx.R0 = 1;

            // str r0, [sp]
            Write32(ctx.R13, ctx.R0);

            // str r0, [sp, #4]
            Write32(ctx.R13 + 4, ctx.R0);

            // mov r0, #0
            ctx.R0 = 0;

            // str r0, [sp, #8]
            Write32(ctx.R13 + 8, ctx.R0);

            // ldr r1, [sp, #0x44]
            ctx.R1 = Loads.Word(ctx.R13 + 0x44);

            // ldr r0, [sp, #0x18]
            ctx.R0 = Loads.Word(ctx.R13 + 0x18);

            // mov r2, #0x10
            ctx.R2 = 0x10;

            // add r0, r1, r0
            ctx.R0 = ctx.R1 + ctx.R0;

            // ldr r6, [r0]
            ctx.R6 = Loads.Word(ctx.R0);

            // adds r1, r7, #0
            uint _l_57 = ctx.R7;
            uint _l_58 = 0;
            uint _l_59 = _l_57 + _l_58;
            ctx.C = _l_59 < _l_57;
            ctx.V = (int)((_l_57 ^ _l_59) & (_l_58 ^ _l_59)) < 0;
            ctx.R1 = _l_59;

            // str r6, [sp, #0x48]
            Write32(ctx.R13 + 72, ctx.R6);

            // ldr r6, [r6, #0xc]
            ctx.R6 = Loads.Word(ctx.R6 + 12);

            // movs r3, #3
            uint _l_60 = 3;
            ctx.N = (int)_l_60 < 0;
            ctx.Z = _l_60 == 0;
            ctx.R3 = _l_60;

            // str r6, [sp, #0x48]
            Write32(ctx.R13 + 72, ctx.R6);

            // blx r6
            uint _l_61 = ctx.R6;
            // Each entry's own word at +0 leads to the called address at +0xC. The arguments are
            // r0 = entry, r1 = 0x200, r2 = 0x10, r3 = 3 and stack words 1, 1, 0. sp+0x48 is only
            // scratch.
            ctx.R14 = 0x020CE925;
            Scheduler.Cycles += CPUTiming.JumpCycles(_l_61, (_l_61 & 1) != 0);
            ctx.R14 = 0x020CE925;
            Recomp.LookupFunc(_l_61).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE924))
                return;
            _RESUME_020CE924:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE920, 8, true);
            // ldr r1, [sp, #0x44]
            ctx.R1 = Loads.Word(ctx.R13 + 0x44);

            // ldr r0, [sp, #0x18]
            ctx.R0 = Loads.Word(ctx.R13 + 0x18);

            // mov r2, #0x10
            ctx.R2 = 0x10;

            // add r0, r1, r0
            ctx.R0 = ctx.R1 + ctx.R0;

            // adds r0, #0xb8
            uint _l_62 = ctx.R0;
            // After the entry's call, 0x10 bytes at entry+0xB8 are cleared.
            uint _l_63 = 0xb8;
            uint _l_64 = _l_62 + _l_63;
            ctx.C = _l_64 < _l_62;
            ctx.V = (int)((_l_62 ^ _l_64) & (_l_63 ^ _l_64)) < 0;
            ctx.R0 = _l_64;

            // movs r1, #0
            uint _l_65 = 0;
            ctx.N = (int)_l_65 < 0;
            ctx.Z = _l_65 == 0;
            ctx.R1 = _l_65;

            // bl #0x1ff98e8
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020CE935;
            Recomp.PushActiveCall(0x020CE934);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE934))
                return;
            _RESUME_020CE934:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE920, 3, true);
            // add r5, #1
            ctx.R5 = ctx.R5 + 1;

            // cmp r5, #0x10
            uint _l_66 = ctx.R5;
            // Only N and V are computed because blt tests N != V alone. The loop runs for r5 =
            // 0..15 and exits when r5 reaches 16.
            uint _l_67 = 0x10;
            uint _l_68 = _l_66 - _l_67;
            ctx.N = (int)_l_68 < 0;
            ctx.V = (int)((_l_66 ^ _l_67) & (_l_66 ^ _l_68)) < 0;

            // blt #0x20ce8fe
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CE8FE, true);
                goto _RESUME_020CE8FE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE920, 3, true) + CPUTiming.FetchCycles(0x020CE940, 6, true);
            // ldr r1, =0xe9c
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CEB58);
            // In the halfword flags at r4+0xE9C, bit 3 is cleared here. Bit 2 is set for modes
            // other than 1, 3 and 12 and cleared for those. Bits 0 and 1 are cleared near the end.
            ctx.R1 = 0xe9c;

            // mov r0, #8
            ctx.R0 = 8;

            // ldrh r2, [r4, r1]
            ctx.R2 = Loads.Halfword(ctx.R4 + ctx.R1);

            // bic r2, r0
            ctx.R2 = ctx.R2 & ~ctx.R0;

            // strh r2, [r4, r1]
            Write16(ctx.R4 + ctx.R1, (ushort)ctx.R2);

            // add r0, sp, #0x170
            ctx.R0 = ctx.R13 + 0x170;

            // ldrb r0, [r0, #0x12]
            ctx.R0 = Read8(ctx.R0 + 0x12);

            // cmp r0, #1
            uint _l_69 = ctx.R0 - 1;
            ctx.Z = _l_69 == 0;

            // beq #0x20ce966
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CE966, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE940, 2, true);
                // cmp r0, #3
                uint _l_70 = ctx.R0 - 3;
                ctx.Z = _l_70 == 0;

                // beq #0x20ce966
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CE966, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE940, 2, true);
                    // cmp r0, #0xc
                    uint _l_71 = ctx.R0 - 12;
                    ctx.Z = _l_71 == 0;

                    // beq #0x20ce966
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020CE966, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE940, 6, true) + CPUTiming.FetchCycles(0x020CE960, 3, true);
                        // ldrh r2, [r4, r1]
                        ctx.R2 = Loads.Halfword(ctx.R4 + ctx.R1);

                        // mov r0, #4
                        ctx.R0 = 4;

                        // orr r0, r2
                        ctx.R0 = ctx.R0 | ctx.R2;

                        // strh r0, [r4, r1]
                        Write16(ctx.R4 + ctx.R1, (ushort)ctx.R0);

                        // mov r1, r4
                        ctx.R1 = ctx.R4;

                        // add r1, #0xa8
                        ctx.R1 = ctx.R1 + 0xa8;

                        // mov r0, #0
                        ctx.R0 = 0;

                        // str r0, [r1]
                        Write32(ctx.R1, ctx.R0);

                        // b #0x20cea72
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020CEA72, true);
                        goto _RESUME_020CEA72;
                    }
                }
            }

            _RESUME_020CE966:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE960, 13, true) + CPUTiming.FetchCycles(0x020CE980, 2, true);
            // ldr r0, =0xe8f
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CEB40);
            ctx.R0 = 0xe8f;

            // add r6, sp, #0xd0
            ctx.R6 = ctx.R13 + 0xd0;

            // ldrsb r1, [r4, r0]
            ctx.R1 = (uint)(sbyte)Read8(ctx.R4 + ctx.R0);

            // ldr r0, =0x0219f7f4
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CEB5C);
            // The signed byte at r4+0xE8F indexes a second table at 0x0219F7F4. Its signed result
            // times 0x70 indexes bytes at 0x021A0BD9; a result of 3 reads 0x021A0BD9 + 0x150 =
            // 0x021A0D29. That byte stays in r5 for both FUN_0200FBC4 calls on sp+0xD0.
            ctx.R0 = 0x0219F7F4;

            // ldrsb r1, [r0, r1]
            ctx.R1 = (uint)(sbyte)Read8(ctx.R0 + ctx.R1);

            // mov r0, #0x70
            ctx.R0 = 0x70;

            // mov r2, r1
            ctx.R2 = ctx.R1;

            // mul r2, r0
            uint _l_72 = ctx.R0 * ctx.R2;
            ctx.R2 = _l_72;

            // ldr r0, =0x021a0bd9
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CEB60);
            ctx.R0 = 0x021A0BD9;

            // ldr r1, =0x021122eb
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CEB64);
            ctx.R1 = 0x021122EB;

            // ldrb r5, [r0, r2]
            ctx.R5 = Read8(ctx.R0 + ctx.R2);

            // mov r0, r6
            ctx.R0 = ctx.R6;

            // adds r2, r5, #0
            uint _l_73 = ctx.R5;
            uint _l_74 = 0;
            uint _l_75 = _l_73 + _l_74;
            ctx.N = (int)_l_75 < 0;
            ctx.Z = _l_75 == 0;
            ctx.C = _l_75 < _l_73;
            ctx.V = (int)((_l_73 ^ _l_75) & (_l_74 ^ _l_75)) < 0;
            ctx.R2 = _l_75;

            // bl #0x200fbc4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4, true);
            ctx.R14 = 0x020CE985;
            Recomp.PushActiveCall(0x020CE984);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE984))
                return;
            _RESUME_020CE984:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE980, 4, true);
            // adds r0, r6, #0
            uint _l_76 = ctx.R6;
            uint _l_77 = 0;
            uint _l_78 = _l_76 + _l_77;
            ctx.C = _l_78 < _l_76;
            ctx.V = (int)((_l_76 ^ _l_78) & (_l_77 ^ _l_78)) < 0;
            ctx.R0 = _l_78;

            // movs r1, #0
            uint _l_79 = 0;
            ctx.N = (int)_l_79 < 0;
            ctx.Z = _l_79 == 0;
            ctx.R1 = _l_79;

            // bl #0x202d504
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D504, true);
            ctx.R14 = 0x020CE98D;
            Recomp.PushActiveCall(0x020CE98C);
            Funcs.FUN_0202D504(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE98C))
                return;
            _RESUME_020CE98C:;

            // If FUN_0202D504 returns 0, FUN_0200FD34 is called on the same buffer at sp+0xD0 with
            // another literal. Either way, that buffer is passed to FUN_020CDF9C afterwards.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE980, 2, true);
            // cmp r0, #0
            uint _l_80 = ctx.R0;
            uint _l_81 = 0;
            uint _l_82 = _l_80 - _l_81;
            ctx.Z = _l_82 == 0;
            ctx.C = _l_80 >= _l_81;
            ctx.V = (int)((_l_80 ^ _l_81) & (_l_80 ^ _l_82)) < 0;

            // bne #0x20ce998
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CE998, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE980, 4, true);
                // ldr r1, =0x02112302
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CEB68);
                ctx.R1 = 0x02112302;

                // adds r0, r6, #0
                uint _l_83 = ctx.R6;
                uint _l_84 = 0;
                uint _l_85 = _l_83 + _l_84;
                ctx.N = (int)_l_85 < 0;
                ctx.Z = _l_85 == 0;
                ctx.C = _l_85 < _l_83;
                ctx.V = (int)((_l_83 ^ _l_85) & (_l_84 ^ _l_85)) < 0;
                ctx.R0 = _l_85;

                // bl #0x200fd34
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD34, true);
                ctx.R14 = 0x020CE999;
                Recomp.PushActiveCall(0x020CE998);
                Funcs.FUN_0200FD34(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE998))
                    return;
            }
            // This label is both the bne target and the return point of FUN_0200FD34, which share
            // an address. The same sharing holds at 0x020CE9B4, 0x020CECB0 and 0x020CECDE.
            _RESUME_020CE998:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE980, 4, true) + CPUTiming.FetchCycles(0x020CE9A0, 5, true);
            // ldr r1, =0xe9c
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CEB58);
            ctx.R1 = 0xe9c;

            // mov r0, #4
            ctx.R0 = 4;

            // ldrh r2, [r4, r1]
            ctx.R2 = Loads.Halfword(ctx.R4 + ctx.R1);

            // bic r2, r0
            ctx.R2 = ctx.R2 & ~ctx.R0;

            // strh r2, [r4, r1]
            Write16(ctx.R4 + ctx.R1, (ushort)ctx.R2);

            // mov r0, #0
            ctx.R0 = 0;

            // movs r1, #0
            uint _l_86 = 0;
            ctx.N = (int)_l_86 < 0;
            ctx.Z = _l_86 == 0;
            ctx.R1 = _l_86;

            // bl #0x20ced64
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CED64, true);
            ctx.R14 = 0x020CE9AB;
            Recomp.PushActiveCall(0x020CE9AA);
            Funcs.FUN_020CED64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE9AA))
                return;
            _RESUME_020CE9AA:;

            // r0 holds FUN_020CED64's result. When it is nonzero it is passed with sp+0xD0 to
            // FUN_020CDF9C, whose return replaces it. Whatever r0 holds at 0x020CE9B4, zero
            // included, is stored at r4+0xA8.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE9A0, 2, true);
            // cmp r0, #0
            uint _l_87 = ctx.R0;
            uint _l_88 = 0;
            uint _l_89 = _l_87 - _l_88;
            ctx.N = (int)_l_89 < 0;
            ctx.Z = _l_89 == 0;
            ctx.C = _l_87 >= _l_88;
            ctx.V = (int)((_l_87 ^ _l_88) & (_l_87 ^ _l_89)) < 0;

            // beq #0x20ce9b4
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CE9B4, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE9A0, 3, true);
                // add r1, sp, #0xd0
                ctx.R1 = ctx.R13 + 0xd0;

                // bl #0x20cdf9c
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CDF9C, true);
                ctx.R14 = 0x020CE9B5;
                Recomp.PushActiveCall(0x020CE9B4);
                Funcs.FUN_020CDF9C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE9B4))
                    return;
            }
            _RESUME_020CE9B4:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE9A0, 6, true) + CPUTiming.FetchCycles(0x020CE9C0, 1, true);
            // mov r1, r4
            ctx.R1 = ctx.R4;

            // adds r1, #0xa8
            uint _l_90 = ctx.R1;
            uint _l_91 = 0xa8;
            uint _l_92 = _l_90 + _l_91;
            ctx.C = _l_92 < _l_90;
            ctx.V = (int)((_l_90 ^ _l_92) & (_l_91 ^ _l_92)) < 0;
            ctx.R1 = _l_92;

            // str r0, [r1]
            Write32(ctx.R1, ctx.R0);

            // ldr r2, [r0]
            ctx.R2 = Loads.Word(ctx.R0);

            // movs r1, #6
            uint _l_93 = 6;
            ctx.N = (int)_l_93 < 0;
            ctx.Z = _l_93 == 0;
            ctx.R1 = _l_93;

            // ldr r2, [r2, #0x48]
            ctx.R2 = Loads.Word(ctx.R2 + 0x48);

            // blx r2
            uint _l_94 = ctx.R2;
            // Calls the word at +0x48 of the structure pointed to by the value just stored at
            // r4+0xA8, passing r1 = 6.
            ctx.R14 = 0x020CE9C3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_l_94, (_l_94 & 1) != 0);
            ctx.R14 = 0x020CE9C3;
            Recomp.LookupFunc(_l_94).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE9C2))
                return;
            _RESUME_020CE9C2:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE9C0, 6, true);
            // add r6, sp, #0xd0
            ctx.R6 = ctx.R13 + 0xd0;

            // ldr r1, =0x02112317
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CEB6C);
            ctx.R1 = 0x02112317;

            // mov r0, r6
            ctx.R0 = ctx.R6;

            // adds r2, r5, #0
            uint _l_95 = ctx.R5;
            uint _l_96 = 0;
            uint _l_97 = _l_95 + _l_96;
            ctx.N = (int)_l_97 < 0;
            ctx.Z = _l_97 == 0;
            ctx.C = _l_97 < _l_95;
            ctx.V = (int)((_l_95 ^ _l_97) & (_l_96 ^ _l_97)) < 0;
            ctx.R2 = _l_97;

            // bl #0x200fbc4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4, true);
            ctx.R14 = 0x020CE9CF;
            Recomp.PushActiveCall(0x020CE9CE);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE9CE))
                return;
            _RESUME_020CE9CE:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE9C0, 5, true);
            // adds r0, r6, #0
            uint _l_98 = ctx.R6;
            uint _l_99 = 0;
            uint _l_100 = _l_98 + _l_99;
            ctx.C = _l_100 < _l_98;
            ctx.V = (int)((_l_98 ^ _l_100) & (_l_99 ^ _l_100)) < 0;
            ctx.R0 = _l_100;

            // mov r1, #0
            ctx.R1 = 0;

            // movs r5, #0
            uint _l_101 = 0;
            ctx.N = (int)_l_101 < 0;
            ctx.Z = _l_101 == 0;
            ctx.R5 = _l_101;

            // bl #0x202d5e8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D5E8, true);
            ctx.R14 = 0x020CE9D9;
            Recomp.PushActiveCall(0x020CE9D8);
            Funcs.FUN_0202D5E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE9D8))
                return;
            _RESUME_020CE9D8:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE9C0, 4, true) + CPUTiming.FetchCycles(0x020CE9E0, 1, true);
            // str r0, [sp, #0x68]
            Write32(ctx.R13 + 104, ctx.R0);

            // add r0, sp, #0x68
            ctx.R0 = ctx.R13 + 0x68;

            // movs r1, #0
            uint _l_102 = 0;
            ctx.N = (int)_l_102 < 0;
            ctx.Z = _l_102 == 0;
            ctx.R1 = _l_102;

            // bl #0x2023278
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02023278, true);
            ctx.R14 = 0x020CE9E3;
            Recomp.PushActiveCall(0x020CE9E2);
            Funcs.FUN_02023278(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CE9E2))
                return;
            _RESUME_020CE9E2:;

            // With p = [sp+0x64], the words at sp+0x70, +0x74 and +0x78 take the signed halfwords
            // at p+4, p+2 and p+0 (r5 is still 0 for the last read), each shifted left 12. The
            // middle one first adds half of the halfword at r6+0xCA. That halfword is
            // zero-extended, so asr halves it like a logical shift. Example: p+2 = 10 and 0x40
            // give (10 + 0x20) << 12 = 0x2A000.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE9E0, 15, true) + CPUTiming.FetchCycles(0x020CEA00, 13, true);
            // mov r6, r0
            ctx.R6 = ctx.R0;

            // ldr r0, [sp, #0x64]
            ctx.R0 = Loads.Word(ctx.R13 + 0x64);

            // mov r1, #4
            ctx.R1 = 4;

            // ldrsh r0, [r0, r1]
            ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R1);

            // mov r1, #2
            ctx.R1 = 2;

            // add r2, sp, #0x74
            ctx.R2 = ctx.R13 + 0x74;

            // lsl r0, r0, #0xc
            ctx.R0 = ctx.R0 << 12;

            // str r0, [sp, #0x70]
            Write32(ctx.R13 + 112, ctx.R0);

            // ldr r0, [sp, #0x64]
            ctx.R0 = Loads.Word(ctx.R13 + 0x64);

            // add r3, sp, #0x70
            ctx.R3 = ctx.R13 + 0x70;

            // ldrsh r1, [r0, r1]
            ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1);

            // mov r0, r6
            ctx.R0 = ctx.R6;

            // add r0, #0xca
            ctx.R0 = ctx.R0 + 0xca;

            // ldrh r0, [r0]
            ctx.R0 = Loads.Halfword(ctx.R0);

            // asr r0, r0, #1
            ctx.R0 = (uint)((int)ctx.R0 >> 1);

            // add r0, r1, r0
            ctx.R0 = ctx.R1 + ctx.R0;

            // lsl r0, r0, #0xc
            ctx.R0 = ctx.R0 << 12;

            // str r0, [sp, #0x74]
            Write32(ctx.R13 + 116, ctx.R0);

            // ldr r0, [sp, #0x64]
            ctx.R0 = Loads.Word(ctx.R13 + 0x64);

            // add r1, sp, #0x78
            ctx.R1 = ctx.R13 + 0x78;

            // ldrsh r0, [r0, r5]
            ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R5);

            // mov r5, #0x3a
            ctx.R5 = 0x3a;

            // lsl r5, r5, #6
            ctx.R5 = ctx.R5 << 6;

            // lsl r0, r0, #0xc
            ctx.R0 = ctx.R0 << 12;

            // str r0, [sp, #0x78]
            Write32(ctx.R13 + 120, ctx.R0);

            // adds r0, r4, r5
            uint _l_103 = ctx.R4;
            // 0x3A << 6 = 0xE80. The same offset is rebuilt at 0x020CEA4E for FUN_0206BB00, and
            // 0xE84 (0xE80 + 4) is adjusted per mode.
            uint _l_104 = ctx.R5;
            uint _l_105 = _l_103 + _l_104;
            ctx.N = (int)_l_105 < 0;
            ctx.Z = _l_105 == 0;
            ctx.C = _l_105 < _l_103;
            ctx.V = (int)((_l_103 ^ _l_105) & (_l_104 ^ _l_105)) < 0;
            ctx.R0 = _l_105;

            // blx #0x20290d4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020290D4, false);
            // A blx with an immediate switches to ARM state, hence false for the Thumb argument.
            // The arguments are r0 = r4+0xE80, r1 = sp+0x78 (from p+0), r2 = sp+0x74 and r3 =
            // sp+0x70 (from p+4), the reverse of their stack order.
            ctx.R14 = 0x020CEA1B;
            Recomp.PushActiveCall(0x020CEA1A);
            Funcs.FUN_020290D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CEA1A))
                return;
            _RESUME_020CEA1A:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEA00, 3, true) + CPUTiming.FetchCycles(0x020CEA20, 1, true);
            // adds r0, r6, #0
            uint _l_106 = ctx.R6;
            uint _l_107 = 0;
            uint _l_108 = _l_106 + _l_107;
            ctx.N = (int)_l_108 < 0;
            ctx.Z = _l_108 == 0;
            ctx.C = _l_108 < _l_106;
            ctx.V = (int)((_l_106 ^ _l_108) & (_l_107 ^ _l_108)) < 0;
            ctx.R0 = _l_108;

            // ldr r1, [r0]
            ctx.R1 = Loads.Word(ctx.R0);

            // ldr r1, [r1, #0xc]
            ctx.R1 = Loads.Word(ctx.R1 + 12);

            // blx r1
            uint _l_109 = ctx.R1;
            // Calls the word at +0xC of the structure r6 points to, passing r0 = r6.
            ctx.R14 = 0x020CEA23;
            Scheduler.Cycles += CPUTiming.JumpCycles(_l_109, (_l_109 & 1) != 0);
            ctx.R14 = 0x020CEA23;
            Recomp.LookupFunc(_l_109).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CEA22))
                return;
            _RESUME_020CEA22:;

            // Modes 1 and 12 add 2 << 12 = 0x2000 to the word at r4+0xE84, and mode 3 adds 2 << 11
            // = 0x1000. Mode 1 reaches 0x020CEA40 through an extra branch at 0x020CEA34, which is
            // charged its own cycles.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEA20, 4, true);
            // add r0, sp, #0x170
            ctx.R0 = ctx.R13 + 0x170;

            // ldrb r0, [r0, #0x12]
            ctx.R0 = Read8(ctx.R0 + 0x12);

            // cmp r0, #1
            uint _l_110 = ctx.R0 - 1;
            ctx.Z = _l_110 == 0;

            // beq #0x20cea34
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CEA34, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEA20, 2, true);
                // cmp r0, #3
                uint _l_111 = ctx.R0 - 3;
                ctx.Z = _l_111 == 0;

                // beq #0x20cea36
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CEA36, true);
                    goto _RESUME_020CEA36;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEA20, 2, true);
                // cmp r0, #0xc
                uint _l_112 = ctx.R0 - 12;
                ctx.Z = _l_112 == 0;

                // beq #0x20cea40
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CEA40, true);
                    goto _RESUME_020CEA40;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEA20, 1, true);
                // b #0x20cea4e
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CEA4E, true);
                goto _RESUME_020CEA4E;
            }

            _RESUME_020CEA34:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEA20, 1, true);
            // b #0x20cea40
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CEA40, true);
            goto _RESUME_020CEA40;

            _RESUME_020CEA36:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEA20, 5, true);
            // add r0, r5, #4
            ctx.R0 = ctx.R5 + 4;

            // ldr r1, [r4, r0]
            ctx.R1 = Loads.Word(ctx.R4 + ctx.R0);

            // mov r0, #2
            ctx.R0 = 2;

            // lsl r0, r0, #0xb
            ctx.R0 = ctx.R0 << 11;

            // b #0x20cea48
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CEA48, true);
            goto _RESUME_020CEA48;

            _RESUME_020CEA40:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEA40, 4, true);
            // add r0, r5, #4
            ctx.R0 = ctx.R5 + 4;

            // ldr r1, [r4, r0]
            ctx.R1 = Loads.Word(ctx.R4 + ctx.R0);

            // mov r0, #2
            ctx.R0 = 2;

            // lsl r0, r0, #0xc
            ctx.R0 = ctx.R0 << 12;

            _RESUME_020CEA48:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEA40, 3, true);
            // add r1, r1, r0
            ctx.R1 = ctx.R1 + ctx.R0;

            // add r0, r5, #4
            ctx.R0 = ctx.R5 + 4;

            // str r1, [r4, r0]
            Write32(ctx.R4 + ctx.R0, ctx.R1);

            _RESUME_020CEA4E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEA40, 8, true);
            // mov r0, r4
            ctx.R0 = ctx.R4;

            // add r0, #0xa8
            ctx.R0 = ctx.R0 + 0xa8;

            // mov r1, #0x3a
            ctx.R1 = 0x3a;

            // lsl r1, r1, #6
            ctx.R1 = ctx.R1 << 6;

            // ldr r0, [r0]
            ctx.R0 = Loads.Word(ctx.R0);

            // adds r1, r4, r1
            uint _l_113 = ctx.R4;
            uint _l_114 = ctx.R1;
            uint _l_115 = _l_113 + _l_114;
            ctx.N = (int)_l_115 < 0;
            ctx.Z = _l_115 == 0;
            ctx.C = _l_115 < _l_113;
            ctx.V = (int)((_l_113 ^ _l_115) & (_l_114 ^ _l_115)) < 0;
            ctx.R1 = _l_115;

            // bl #0x206bb00
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BB00, true);
            ctx.R14 = 0x020CEA5F;
            Recomp.PushActiveCall(0x020CEA5E);
            Funcs.FUN_0206BB00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CEA5E))
                return;
            _RESUME_020CEA5E:;

            // Bit 3 is set in the halfword at +0xC0 of the value held at r4+0xA8, after
            // FUN_0206BB00 has received that value and r4+0xE80.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEA40, 1, true) + CPUTiming.FetchCycles(0x020CEA60, 9, true);
            // mov r0, r4
            ctx.R0 = ctx.R4;

            // add r0, #0xa8
            ctx.R0 = ctx.R0 + 0xa8;

            // ldr r2, [r0]
            ctx.R2 = Loads.Word(ctx.R0);

            // mov r0, r2
            ctx.R0 = ctx.R2;

            // add r0, #0xc0
            ctx.R0 = ctx.R0 + 0xc0;

            // ldrh r1, [r0]
            ctx.R1 = Loads.Halfword(ctx.R0);

            // mov r0, #8
            ctx.R0 = 8;

            // add r2, #0xc0
            ctx.R2 = ctx.R2 + 0xc0;

            // orr r0, r1
            ctx.R0 = ctx.R0 | ctx.R1;

            // strh r0, [r2]
            Write16(ctx.R2, (ushort)ctx.R0);

            // Both mode paths join here. The same signed lookup as at entry (0x0219F804 indexed by
            // r4+0xE8F) goes to FUN_020CED88, with r0 = r4, r2 = [sp+0x2C] and r3 = [sp+0x64].
            _RESUME_020CEA72:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEA60, 7, true) + CPUTiming.FetchCycles(0x020CEA80, 2, true);
            // ldr r1, =0xe8f
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CEB40);
            ctx.R1 = 0xe8f;

            // ldr r3, [sp, #0x64]
            ctx.R3 = Loads.Word(ctx.R13 + 0x64);

            // ldrsb r2, [r4, r1]
            ctx.R2 = (uint)(sbyte)Read8(ctx.R4 + ctx.R1);

            // ldr r1, =0x0219f804
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CEB44);
            ctx.R1 = 0x0219F804;

            // adds r0, r4, #0
            uint _l_116 = ctx.R4;
            uint _l_117 = 0;
            uint _l_118 = _l_116 + _l_117;
            ctx.N = (int)_l_118 < 0;
            ctx.Z = _l_118 == 0;
            ctx.C = _l_118 < _l_116;
            ctx.V = (int)((_l_116 ^ _l_118) & (_l_117 ^ _l_118)) < 0;
            ctx.R0 = _l_118;

            // ldrsb r1, [r1, r2]
            ctx.R1 = (uint)(sbyte)Read8(ctx.R1 + ctx.R2);

            // ldr r2, [sp, #0x2c]
            ctx.R2 = Loads.Word(ctx.R13 + 0x2c);

            // bl #0x20ced88
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CED88, true);
            ctx.R14 = 0x020CEA85;
            Recomp.PushActiveCall(0x020CEA84);
            Funcs.FUN_020CED88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CEA84))
                return;
            _RESUME_020CEA84:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEA80, 2, true);
            // mov r0, #0
            ctx.R0 = 0;

            // str r0, [sp, #0x14]
            Write32(ctx.R13 + 20, ctx.R0);

            // Part loop for i = [sp+0x14], 0 to 4. A part is skipped when the halfword at sp+0x150
            // + i × 6 + 4 is 0, or the halfword at [sp+0x30] + i × 0x14 + 0x50 is 0. For example,
            // i = 2 checks sp+0x160 and [sp+0x30]+0x78. Events are checked on each pass.
            _RESUME_020CEA88:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEA80, 9, true);
            Recomp.NoteBlock(ctx, 0x020CEA88);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020CEA88);
            // ldr r0, [sp, #0x14]
            ctx.R0 = Loads.Word(ctx.R13 + 0x14);

            // mov r6, #6
            ctx.R6 = 6;

            // mov r1, r0
            ctx.R1 = ctx.R0;

            // mul r1, r6
            uint _l_119 = ctx.R6 * ctx.R1;
            // r6 stays 6 across the two calls below and is reused as the row size for the table at
            // 0x021052E8. This relies on callees preserving r6, as the ARM calling convention
            // requires for r4–r11.
            ctx.R1 = _l_119;

            // add r0, sp, #0x150
            ctx.R0 = ctx.R13 + 0x150;

            // add r0, r0, r1
            ctx.R0 = ctx.R0 + ctx.R1;

            // ldrh r2, [r0, #4]
            ctx.R2 = Loads.Halfword(ctx.R0 + 4);

            // cmp r2, #0
            uint _l_120 = ctx.R2;
            ctx.Z = _l_120 == 0;

            // beq #0x20ceaae
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CEAAE, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEA80, 3, true) + CPUTiming.FetchCycles(0x020CEAA0, 7, true);
                // ldr r0, [sp, #0x14]
                ctx.R0 = Loads.Word(ctx.R13 + 0x14);

                // mov r1, #0x14
                ctx.R1 = 0x14;

                // mul r1, r0
                uint _l_121 = ctx.R0 * ctx.R1;
                // i × 0x14 is kept at sp+0x4C for every later field read of this part.
                ctx.R1 = _l_121;

                // ldr r0, [sp, #0x30]
                ctx.R0 = Loads.Word(ctx.R13 + 0x30);

                // str r1, [sp, #0x4c]
                Write32(ctx.R13 + 76, ctx.R1);

                // add r0, r0, r1
                ctx.R0 = ctx.R0 + ctx.R1;

                // add r0, #0x50
                ctx.R0 = ctx.R0 + 0x50;

                // ldrh r0, [r0]
                ctx.R0 = Loads.Halfword(ctx.R0);

                // cmp r0, #0
                uint _l_122 = ctx.R0;
                ctx.Z = _l_122 == 0;

                // bne #0x20ceab0
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CEAB0, true);
                    goto _RESUME_020CEAB0;
                }
            }

            _RESUME_020CEAAE:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEAA0, 1, true);
            // b #0x20cecb0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CECB0, true);
            goto _RESUME_020CECB0;

            _RESUME_020CEAB0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEAA0, 5, true);
            // add r1, sp, #0x170
            ctx.R1 = ctx.R13 + 0x170;

            // ldrb r1, [r1, #0x12]
            ctx.R1 = Read8(ctx.R1 + 0x12);

            // adds r0, r4, #0
            uint _l_123 = ctx.R4;
            uint _l_124 = 0;
            uint _l_125 = _l_123 + _l_124;
            ctx.N = (int)_l_125 < 0;
            ctx.Z = _l_125 == 0;
            ctx.C = _l_125 < _l_123;
            ctx.V = (int)((_l_123 ^ _l_125) & (_l_124 ^ _l_125)) < 0;
            ctx.R0 = _l_125;

            // bl #0x20cf258
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF258, true);
            ctx.R14 = 0x020CEABB;
            Recomp.PushActiveCall(0x020CEABA);
            Funcs.FUN_020CF258(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CEABA))
                return;
            _RESUME_020CEABA:;

            // FUN_020CF258's result is cut to 16 bits into r5; for example, 0x00012345 becomes
            // 0x2345.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEAA0, 3, true) + CPUTiming.FetchCycles(0x020CEAC0, 7, true);
            // ldr r2, [sp, #0x30]
            ctx.R2 = Loads.Word(ctx.R13 + 0x30);

            // ldr r1, [sp, #0x4c]
            ctx.R1 = Loads.Word(ctx.R13 + 0x4c);

            // lsl r0, r0, #0x10
            ctx.R0 = ctx.R0 << 16;

            // add r1, r2, r1
            ctx.R1 = ctx.R2 + ctx.R1;

            // adds r1, #0x50
            uint _l_126 = ctx.R1;
            uint _l_127 = 0x50;
            uint _l_128 = _l_126 + _l_127;
            // C is left out because lsrs just below sets N, Z and C. The V from this add is what
            // remains afterwards.
            ctx.V = (int)((_l_126 ^ _l_128) & (_l_127 ^ _l_128)) < 0;
            ctx.R1 = _l_128;

            // lsrs r5, r0, #0x10
            uint _l_129 = ctx.R0 >> 16;
            ctx.N = (int)_l_129 < 0;
            ctx.Z = _l_129 == 0;
            // Carry is bit 15 of r0, the last bit shifted out by a 16-bit right shift.
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R5 = _l_129;

            // ldrh r1, [r1]
            ctx.R1 = Loads.Halfword(ctx.R1);

            // add r0, sp, #0xbc
            ctx.R0 = ctx.R13 + 0xbc;

            // bl #0x205b094
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205B094, true);
            ctx.R14 = 0x020CEACF;
            Recomp.PushActiveCall(0x020CEACE);
            Funcs.FUN_0205B094(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CEACE))
                return;
            _RESUME_020CEACE:;

            // The halfword at sp+0xC6 and the byte at sp+0xCB come from the buffer passed to
            // FUN_0205B094. The halfword h picks the byte at 0x021052E8 + h × 6 + 3; h = 5 reads
            // 0x02105309.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEAC0, 9, true) + CPUTiming.FetchCycles(0x020CEAE0, 5, true);
            // add r0, sp, #0xbc
            ctx.R0 = ctx.R13 + 0xbc;

            // ldrh r0, [r0, #0xa]
            ctx.R0 = Loads.Halfword(ctx.R0 + 10);

            // add r2, sp, #0xbc
            ctx.R2 = ctx.R13 + 0xbc;

            // ldrb r2, [r2, #0xf]
            ctx.R2 = Read8(ctx.R2 + 15);

            // mov r1, r0
            ctx.R1 = ctx.R0;

            // ldr r0, =0x021052e8
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CEB70);
            ctx.R0 = 0x021052E8;

            // mul r1, r6
            uint _l_130 = ctx.R6 * ctx.R1;
            ctx.R1 = _l_130;

            // add r0, r0, r1
            ctx.R0 = ctx.R0 + ctx.R1;

            // add r1, sp, #0x170
            ctx.R1 = ctx.R13 + 0x170;

            // ldrb r6, [r0, #3]
            ctx.R6 = Read8(ctx.R0 + 3);

            // ldrb r1, [r1, #0x12]
            ctx.R1 = Read8(ctx.R1 + 0x12);

            // adds r0, r4, #0
            uint _l_131 = ctx.R4;
            uint _l_132 = 0;
            uint _l_133 = _l_131 + _l_132;
            ctx.N = (int)_l_133 < 0;
            ctx.Z = _l_133 == 0;
            ctx.C = _l_133 < _l_131;
            ctx.V = (int)((_l_131 ^ _l_133) & (_l_132 ^ _l_133)) < 0;
            ctx.R0 = _l_133;

            // bl #0x20cf280
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF280, true);
            ctx.R14 = 0x020CEAEB;
            Recomp.PushActiveCall(0x020CEAEA);
            Funcs.FUN_020CF280(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CEAEA))
                return;
            _RESUME_020CEAEA:;

            // Only the low byte of FUN_020CF280's result is kept at sp+0x28. It later scales the
            // 0x1C records and is passed to several calls.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEAE0, 5, true);
            // lsl r0, r0, #0x18
            ctx.R0 = ctx.R0 << 24;

            // lsr r0, r0, #0x18
            ctx.R0 = ctx.R0 >> 24;

            // str r0, [sp, #0x28]
            Write32(ctx.R13 + 40, ctx.R0);

            // cmp r6, #7
            uint _l_134 = ctx.R6;
            // Only values 7 and 9 in r6 (the byte at 0x021052E8 + h × 6 + 3) set this part's bit;
            // anything else continues at 0x020CEB0A.
            uint _l_135 = 7;
            uint _l_136 = _l_134 - _l_135;
            ctx.Z = _l_136 == 0;
            ctx.C = _l_134 >= _l_135;

            // beq #0x20ceaf8
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CEAF8, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEAE0, 2, true);
                // cmp r6, #9
                uint _l_137 = ctx.R6;
                uint _l_138 = 9;
                uint _l_139 = _l_137 - _l_138;
                ctx.Z = _l_139 == 0;
                ctx.C = _l_137 >= _l_138;

                // bne #0x20ceb0a
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CEB0A, true);
                    goto _RESUME_020CEB0A;
                }
            }

            _RESUME_020CEAF8:;
            // 1 << i uses Shifter.LSL with the count masked to 8 bits, as register shifts are. i
            // is 0 to 4, so the bit survives the lsl/lsr by 24 and ORs one bit per part into the
            // byte at r4+0xE8C, which was zeroed earlier.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CEAE0, 4, true) + CPUTiming.FetchCycles(0x020CEB00, 5, true);
            // ldr r1, [sp, #0x14]
            ctx.R1 = Loads.Word(ctx.R13 + 0x14);

            // ldr r2, =0xe8c
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CEB74);
            ctx.R2 = 0xe8c;

            // mov r3, #1
            ctx.R3 = 1;

            // lsl r3, r1
            ctx.R3 = Shifter.LSL(ctx.R3, ctx.R1 & 0xff);

            // lsl r1, r3, #0x18
            ctx.R1 = ctx.R3 << 24;

            // ldrb r0, [r4, r2]
            ctx.R0 = Read8(ctx.R4 + ctx.R2);

            // lsr r1, r1, #0x18
            ctx.R1 = ctx.R1 >> 24;

            // orr r0, r1
            ctx.R0 = ctx.R0 | ctx.R1;

            // strb r0, [r4, r2]
            Write8(ctx.R4 + ctx.R2, (byte)ctx.R0);

            _RESUME_020CEB0A:;
            // r5 becomes (result − 1) masked to 16 bits, so 3 becomes 2 and 0 becomes 0xFFFF. It
            // is then used as an index twice: r5 × 0xC8 from r4+0x174, and r5 × 6 + 6 from the
            // pointer at sp+0x64.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEB00, 11, true) + CPUTiming.FetchCycles(0x020CEB20, 1, true);
            // sub r0, r5, #1
            ctx.R0 = ctx.R5 - 1;

            // lsl r0, r0, #0x10
            ctx.R0 = ctx.R0 << 16;

            // lsr r5, r0, #0x10
            ctx.R5 = ctx.R0 >> 16;

            // mov r0, #0
            ctx.R0 = 0;

            // str r0, [sp, #0x24]
            Write32(ctx.R13 + 36, ctx.R0);

            // ldr r1, [sp, #0x30]
            ctx.R1 = Loads.Word(ctx.R13 + 0x30);

            // ldr r0, [sp, #0x4c]
            ctx.R0 = Loads.Word(ctx.R13 + 0x4c);

            // add r0, r1, r0
            ctx.R0 = ctx.R1 + ctx.R0;

            // add r0, #0x57
            ctx.R0 = ctx.R0 + 0x57;

            // ldrb r2, [r0]
            ctx.R2 = Read8(ctx.R0);

            // cmp r2, #1
            uint _l_140 = ctx.R2;
            // bls is an unsigned test, so the flag at sp+0x24 is set only when the byte at
            // [sp+0x30] + i × 0x14 + 0x57 is 2 or more. r2 keeps that byte for FUN_0200FBC4 at
            // 0x020CEB7C.
            uint _l_141 = 1;
            uint _l_142 = _l_140 - _l_141;
            ctx.Z = _l_142 == 0;
            ctx.C = _l_140 >= _l_141;

            // bls #0x20ceb26
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CEB26, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEB20, 2, true);
                // mov r0, #1
                ctx.R0 = 1;

                // str r0, [sp, #0x24]
                Write32(ctx.R13 + 36, ctx.R0);
            }

            _RESUME_020CEB26:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEB20, 3, true);
            // ldr r0, [sp, #0x24]
            ctx.R0 = Loads.Word(ctx.R13 + 0x24);

            // cmp r0, #0
            uint _l_143 = ctx.R0;
            ctx.Z = _l_143 == 0;

            // bne #0x20ceb2e
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CEB2E, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEB20, 1, true);
                // b #0x20cebc4
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CEBC4, true);
                goto _RESUME_020CEBC4;
            }

            _RESUME_020CEB2E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEB20, 3, true);
            // add r6, sp, #0x7c
            ctx.R6 = ctx.R13 + 0x7c;

            // ldr r1, =0x021122c6
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CEB78);
            ctx.R1 = 0x021122C6;

            // b #0x20ceb7c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CEB7C, true);

            // The label follows the branch directly, so only the branch's cycles are charged and
            // no goto is needed.
            _RESUME_020CEB7C:;
            // r2 still holds the +0x57 byte. FUN_0200FBC4 therefore gets sp+0x7C, the literal,
            // that byte, and [sp+0x28] in r3.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEB60, 2, true) + CPUTiming.FetchCycles(0x020CEB80, 2, true);
            // ldr r3, [sp, #0x28]
            ctx.R3 = Loads.Word(ctx.R13 + 0x28);

            // adds r0, r6, #0
            uint _l_144 = ctx.R6;
            uint _l_145 = 0;
            uint _l_146 = _l_144 + _l_145;
            ctx.N = (int)_l_146 < 0;
            ctx.Z = _l_146 == 0;
            ctx.C = _l_146 < _l_144;
            ctx.V = (int)((_l_144 ^ _l_146) & (_l_145 ^ _l_146)) < 0;
            ctx.R0 = _l_146;

            // bl #0x200fbc4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4, true);
            ctx.R14 = 0x020CEB85;
            Recomp.PushActiveCall(0x020CEB84);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CEB84))
                return;
            _RESUME_020CEB84:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEB80, 4, true);
            // adds r0, r6, #0
            uint _l_147 = ctx.R6;
            uint _l_148 = 0;
            uint _l_149 = _l_147 + _l_148;
            ctx.C = _l_149 < _l_147;
            ctx.V = (int)((_l_147 ^ _l_149) & (_l_148 ^ _l_149)) < 0;
            ctx.R0 = _l_149;

            // movs r1, #0
            uint _l_150 = 0;
            ctx.N = (int)_l_150 < 0;
            ctx.Z = _l_150 == 0;
            ctx.R1 = _l_150;

            // bl #0x202d504
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D504, true);
            ctx.R14 = 0x020CEB8D;
            Recomp.PushActiveCall(0x020CEB8C);
            Funcs.FUN_0202D504(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CEB8C))
                return;
            _RESUME_020CEB8C:;

            // A zero result falls into the same call path as a flag of 0, but the flag stays 1, so
            // FUN_020CE1FC runs later for this part. A nonzero result calls FUN_020CE160 and
            // clears the flag.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEB80, 2, true);
            // cmp r0, #0
            uint _l_151 = ctx.R0;
            ctx.Z = _l_151 == 0;

            // beq #0x20cebc4
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CEBC4, true);
                goto _RESUME_020CEBC4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEB80, 8, true) + CPUTiming.FetchCycles(0x020CEBA0, 15, true);
            // mov r0, #6
            ctx.R0 = 6;

            // mul r0, r5
            uint _l_152 = ctx.R5 * ctx.R0;
            ctx.R0 = _l_152;

            // str r0, [sp, #0x10]
            Write32(ctx.R13 + 16, ctx.R0);

            // ldr r0, [sp, #0x28]
            ctx.R0 = Loads.Word(ctx.R13 + 0x28);

            // mov r1, #0xc8
            ctx.R1 = 0xc8;

            // mov r7, r5
            ctx.R7 = ctx.R5;

            // mul r7, r1
            uint _l_153 = ctx.R1 * ctx.R7;
            ctx.R7 = _l_153;

            // add r1, #0xac
            ctx.R1 = ctx.R1 + 0xac;

            // str r0, [sp]
            Write32(ctx.R13, ctx.R0);

            // add r0, r4, r1
            ctx.R0 = ctx.R4 + ctx.R1;

            // ldr r1, [sp, #0x64]
            ctx.R1 = Loads.Word(ctx.R13 + 0x64);

            // ldr r6, [sp, #0x30]
            ctx.R6 = Loads.Word(ctx.R13 + 0x30);

            // ldr r3, [sp, #0x4c]
            ctx.R3 = Loads.Word(ctx.R13 + 0x4c);

            // add r2, r1, #6
            ctx.R2 = ctx.R1 + 6;

            // add r3, r6, r3
            ctx.R3 = ctx.R6 + ctx.R3;

            // ldr r1, [sp, #0x10]
            ctx.R1 = Loads.Word(ctx.R13 + 0x10);

            // add r3, #0x57
            ctx.R3 = ctx.R3 + 0x57;

            // add r1, r2, r1
            ctx.R1 = ctx.R2 + ctx.R1;

            // ldrb r3, [r3]
            ctx.R3 = Read8(ctx.R3);

            // ldr r2, [sp, #0x2c]
            ctx.R2 = Loads.Word(ctx.R13 + 0x2c);

            // adds r0, r0, r7
            uint _l_154 = ctx.R0;
            // 0xC8 + 0xAC = 0x174, so r0 + r7 is r4 + 0x174 + r5 × 0xC8. Here r1 = p + 6 + r5 × 6,
            // and the stack word at [sp] is [sp+0x28].
            uint _l_155 = ctx.R7;
            uint _l_156 = _l_154 + _l_155;
            ctx.N = (int)_l_156 < 0;
            ctx.Z = _l_156 == 0;
            ctx.C = _l_156 < _l_154;
            ctx.V = (int)((_l_154 ^ _l_156) & (_l_155 ^ _l_156)) < 0;
            ctx.R0 = _l_156;

            // bl #0x20ce160
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CE160, true);
            ctx.R14 = 0x020CEBBF;
            Recomp.PushActiveCall(0x020CEBBE);
            Funcs.FUN_020CE160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CEBBE))
                return;
            _RESUME_020CEBBE:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEBA0, 1, true) + CPUTiming.FetchCycles(0x020CEBC0, 2, true);
            // mov r0, #0
            ctx.R0 = 0;

            // str r0, [sp, #0x24]
            Write32(ctx.R13 + 36, ctx.R0);

            // b #0x20cebe6
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CEBE6, true);
            goto _RESUME_020CEBE6;

            // This path uses the same entry and row as the other path, but calls FUN_020CE0D4 with
            // r2 = [sp+0x2C], r3 = [sp+0x28] and no stack argument.
            _RESUME_020CEBC4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEBC0, 14, true) + CPUTiming.FetchCycles(0x020CEBE0, 3, true);
            // mov r0, #6
            ctx.R0 = 6;

            // mul r0, r5
            uint _l_157 = ctx.R5 * ctx.R0;
            ctx.R0 = _l_157;

            // ldr r1, [sp, #0x64]
            ctx.R1 = Loads.Word(ctx.R13 + 0x64);

            // str r0, [sp, #0x10]
            Write32(ctx.R13 + 16, ctx.R0);

            // add r2, r1, #6
            ctx.R2 = ctx.R1 + 6;

            // ldr r1, [sp, #0x10]
            ctx.R1 = Loads.Word(ctx.R13 + 0x10);

            // mov r0, #0xc8
            ctx.R0 = 0xc8;

            // mov r7, r5
            ctx.R7 = ctx.R5;

            // mul r7, r0
            uint _l_158 = ctx.R0 * ctx.R7;
            ctx.R7 = _l_158;

            // add r0, #0xac
            ctx.R0 = ctx.R0 + 0xac;

            // add r0, r4, r0
            ctx.R0 = ctx.R4 + ctx.R0;

            // add r1, r2, r1
            ctx.R1 = ctx.R2 + ctx.R1;

            // ldr r2, [sp, #0x2c]
            ctx.R2 = Loads.Word(ctx.R13 + 0x2c);

            // ldr r3, [sp, #0x28]
            ctx.R3 = Loads.Word(ctx.R13 + 0x28);

            // adds r0, r0, r7
            uint _l_159 = ctx.R0;
            uint _l_160 = ctx.R7;
            uint _l_161 = _l_159 + _l_160;
            ctx.N = (int)_l_161 < 0;
            ctx.Z = _l_161 == 0;
            ctx.C = _l_161 < _l_159;
            ctx.V = (int)((_l_159 ^ _l_161) & (_l_160 ^ _l_161)) < 0;
            ctx.R0 = _l_161;

            // bl #0x20ce0d4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CE0D4, true);
            ctx.R14 = 0x020CEBE7;
            Recomp.PushActiveCall(0x020CEBE6);
            Funcs.FUN_020CE0D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CEBE6))
                return;
            _RESUME_020CEBE6:;

            // FUN_01FF9A60 is called with r0 = [sp+0x2C] + [sp+0x28] × 0x1C, r1 = r4 + 0xDF4 + i ×
            // 0x1C and r2 = 0x1C. Five parts exactly cover the 0x8C bytes cleared earlier (5 ×
            // 0x1C = 0x8C).
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEBE0, 13, true) + CPUTiming.FetchCycles(0x020CEC00, 5, true);
            // ldr r0, [sp, #0x14]
            ctx.R0 = Loads.Word(ctx.R13 + 0x14);

            // mov r2, #0x1c
            ctx.R2 = 0x1c;

            // mov r1, r0
            ctx.R1 = ctx.R0;

            // mul r1, r2
            uint _l_162 = ctx.R2 * ctx.R1;
            ctx.R1 = _l_162;

            // ldr r0, [sp, #0x28]
            ctx.R0 = Loads.Word(ctx.R13 + 0x28);

            // str r1, [sp, #0xc]
            Write32(ctx.R13 + 12, ctx.R1);

            // mov r1, r0
            ctx.R1 = ctx.R0;

            // ldr r0, [sp, #0x2c]
            ctx.R0 = Loads.Word(ctx.R13 + 0x2c);

            // mul r1, r2
            uint _l_163 = ctx.R2 * ctx.R1;
            ctx.R1 = _l_163;

            // add r0, r0, r1
            ctx.R0 = ctx.R0 + ctx.R1;

            // ldr r1, =0xdf4
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CED50);
            ctx.R1 = 0xdf4;

            // str r1, [sp, #0x50]
            Write32(ctx.R13 + 80, ctx.R1);

            // add r2, r4, r1
            ctx.R2 = ctx.R4 + ctx.R1;

            // ldr r1, [sp, #0xc]
            ctx.R1 = Loads.Word(ctx.R13 + 0xc);

            // adds r1, r2, r1
            uint _l_164 = ctx.R2;
            uint _l_165 = ctx.R1;
            uint _l_166 = _l_164 + _l_165;
            ctx.C = _l_166 < _l_164;
            ctx.V = (int)((_l_164 ^ _l_166) & (_l_165 ^ _l_166)) < 0;
            ctx.R1 = _l_166;

            // movs r2, #0x1c
            uint _l_167 = 0x1c;
            ctx.N = (int)_l_167 < 0;
            ctx.Z = _l_167 == 0;
            ctx.R2 = _l_167;

            // bl #0x1ff9a60
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020CEC0B;
            Recomp.PushActiveCall(0x020CEC0A);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CEC0A))
                return;
            _RESUME_020CEC0A:;

            // r12 and sp+0x60 hold 0xDF8, sp+0x5C and sp+0x58 hold 0xDFA, and sp+0x54 and sp+0x50
            // end as 0xDFC (0xDF4 + 4, + 6, + 8). sp+0x50 loses its 0xDF4 here. r3 = p + r5 × 6,
            // and sp+0x1C = r4 + i × 0x1C.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEC00, 11, true) + CPUTiming.FetchCycles(0x020CEC20, 16, true);
            // mov r0, #1
            ctx.R0 = 1;

            // str r0, [sp, #0x20]
            Write32(ctx.R13 + 32, ctx.R0);

            // ldr r1, [sp, #0x10]
            ctx.R1 = Loads.Word(ctx.R13 + 0x10);

            // ldr r0, [sp, #0x64]
            ctx.R0 = Loads.Word(ctx.R13 + 0x64);

            // add r3, r0, r1
            ctx.R3 = ctx.R0 + ctx.R1;

            // ldr r0, [sp, #0xc]
            ctx.R0 = Loads.Word(ctx.R13 + 0xc);

            // add r0, r4, r0
            ctx.R0 = ctx.R4 + ctx.R0;

            // str r0, [sp, #0x1c]
            Write32(ctx.R13 + 28, ctx.R0);

            // ldr r0, [sp, #0x50]
            ctx.R0 = Loads.Word(ctx.R13 + 0x50);

            // add r0, #4
            ctx.R0 = ctx.R0 + 4;

            // mov r12, r0
            ctx.R12 = ctx.R0;

            // ldr r0, [sp, #0x50]
            ctx.R0 = Loads.Word(ctx.R13 + 0x50);

            // add r0, #4
            ctx.R0 = ctx.R0 + 4;

            // str r0, [sp, #0x60]
            Write32(ctx.R13 + 96, ctx.R0);

            // ldr r0, [sp, #0x50]
            ctx.R0 = Loads.Word(ctx.R13 + 0x50);

            // add r0, #6
            ctx.R0 = ctx.R0 + 6;

            // str r0, [sp, #0x5c]
            Write32(ctx.R13 + 92, ctx.R0);

            // ldr r0, [sp, #0x50]
            ctx.R0 = Loads.Word(ctx.R13 + 0x50);

            // add r0, #6
            ctx.R0 = ctx.R0 + 6;

            // str r0, [sp, #0x58]
            Write32(ctx.R13 + 88, ctx.R0);

            // ldr r0, [sp, #0x50]
            ctx.R0 = Loads.Word(ctx.R13 + 0x50);

            // str r0, [sp, #0x54]
            Write32(ctx.R13 + 84, ctx.R0);

            // add r0, #8
            ctx.R0 = ctx.R0 + 8;

            // str r0, [sp, #0x54]
            Write32(ctx.R13 + 84, ctx.R0);

            // ldr r0, [sp, #0x50]
            ctx.R0 = Loads.Word(ctx.R13 + 0x50);

            // add r0, #8
            ctx.R0 = ctx.R0 + 8;

            // str r0, [sp, #0x50]
            Write32(ctx.R13 + 80, ctx.R0);

            // Inner loop for j = 1..3. It adds the signed halfwords at r3+6, +8 and +10 (r3 =
            // [sp+0x64] + r5 × 6) to the halfwords at r4 + i × 0x1C + j × 6 + 0xDF8, 0xDFA and
            // 0xDFC, truncating each sum to 16 bits. For i = 1, j = 3 the first target is
            // r4+0xE26. Record bytes +4..+9 (j = 0) are never adjusted. The loop makes no calls,
            // so r3 and r12 keep their values across iterations.
            _RESUME_020CEC40:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEC40, 16, true) + CPUTiming.FetchCycles(0x020CEC60, 15, true);
            Recomp.NoteBlock(ctx, 0x020CEC40);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020CEC40);
            // ldr r0, [sp, #0x20]
            ctx.R0 = Loads.Word(ctx.R13 + 0x20);

            // mov r1, #6
            ctx.R1 = 6;

            // mul r1, r0
            uint _l_168 = ctx.R0 * ctx.R1;
            ctx.R1 = _l_168;

            // ldr r0, [sp, #0x1c]
            ctx.R0 = Loads.Word(ctx.R13 + 0x1c);

            // add r0, r0, r1
            ctx.R0 = ctx.R0 + ctx.R1;

            // mov r1, r12
            ctx.R1 = ctx.R12;

            // ldrsh r2, [r0, r1]
            ctx.R2 = Loads.SignedHalfword(ctx.R0 + ctx.R1);

            // mov r1, #6
            ctx.R1 = 6;

            // ldrsh r1, [r3, r1]
            ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R1);

            // add r2, r2, r1
            ctx.R2 = ctx.R2 + ctx.R1;

            // ldr r1, [sp, #0x60]
            ctx.R1 = Loads.Word(ctx.R13 + 0x60);

            // strh r2, [r0, r1]
            Write16(ctx.R0 + ctx.R1, (ushort)ctx.R2);

            // ldr r1, [sp, #0x5c]
            ctx.R1 = Loads.Word(ctx.R13 + 0x5c);

            // ldrsh r2, [r0, r1]
            ctx.R2 = Loads.SignedHalfword(ctx.R0 + ctx.R1);

            // mov r1, #8
            ctx.R1 = 8;

            // ldrsh r1, [r3, r1]
            ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R1);

            // add r2, r2, r1
            ctx.R2 = ctx.R2 + ctx.R1;

            // ldr r1, [sp, #0x58]
            ctx.R1 = Loads.Word(ctx.R13 + 0x58);

            // strh r2, [r0, r1]
            Write16(ctx.R0 + ctx.R1, (ushort)ctx.R2);

            // ldr r1, [sp, #0x54]
            ctx.R1 = Loads.Word(ctx.R13 + 0x54);

            // ldrsh r2, [r0, r1]
            ctx.R2 = Loads.SignedHalfword(ctx.R0 + ctx.R1);

            // mov r1, #0xa
            ctx.R1 = 10;

            // ldrsh r1, [r3, r1]
            ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R1);

            // add r2, r2, r1
            ctx.R2 = ctx.R2 + ctx.R1;

            // ldr r1, [sp, #0x50]
            ctx.R1 = Loads.Word(ctx.R13 + 0x50);

            // strh r2, [r0, r1]
            Write16(ctx.R0 + ctx.R1, (ushort)ctx.R2);

            // ldr r0, [sp, #0x20]
            ctx.R0 = Loads.Word(ctx.R13 + 0x20);

            // add r0, #1
            ctx.R0 = ctx.R0 + 1;

            // str r0, [sp, #0x20]
            Write32(ctx.R13 + 32, ctx.R0);

            // cmp r0, #4
            uint _l_169 = ctx.R0;
            uint _l_170 = 4;
            uint _l_171 = _l_169 - _l_170;
            ctx.N = (int)_l_171 < 0;
            ctx.V = (int)((_l_169 ^ _l_170) & (_l_169 ^ _l_171)) < 0;

            // blt #0x20cec40
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CEC40, true);
                goto _RESUME_020CEC40;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEC60, 1, true) + CPUTiming.FetchCycles(0x020CEC80, 5, true);
            // mov r0, #0x5d
            ctx.R0 = 0x5d;

            // lsl r0, r0, #2
            ctx.R0 = ctx.R0 << 2;

            // add r0, r4, r0
            ctx.R0 = ctx.R4 + ctx.R0;

            // adds r0, r0, r7
            uint _l_172 = ctx.R0;
            // r7 still holds r5 × 0xC8 from whichever call path ran, so 0x5D << 2 = 0x174 gives
            // the same entry again.
            uint _l_173 = ctx.R7;
            uint _l_174 = _l_172 + _l_173;
            ctx.N = (int)_l_174 < 0;
            ctx.Z = _l_174 == 0;
            ctx.C = _l_174 < _l_172;
            ctx.V = (int)((_l_172 ^ _l_174) & (_l_173 ^ _l_174)) < 0;
            ctx.R0 = _l_174;

            // bl #0x206bac8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BAC8, true);
            ctx.R14 = 0x020CEC8B;
            Recomp.PushActiveCall(0x020CEC8A);
            Funcs.FUN_0206BAC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CEC8A))
                return;
            _RESUME_020CEC8A:;

            // The flag is 1 only when the +0x57 byte was 2 or more and FUN_0202D504 returned 0. In
            // that case FUN_020CE1FC gets r4, r5, that byte and [sp+0x28], and the entry is passed
            // to FUN_0206BAC8 a second time.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEC80, 3, true);
            // ldr r0, [sp, #0x24]
            ctx.R0 = Loads.Word(ctx.R13 + 0x24);

            // cmp r0, #0
            uint _l_175 = ctx.R0;
            ctx.Z = _l_175 == 0;

            // beq #0x20cecb0
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CECB0, true);
                goto _RESUME_020CECB0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CEC80, 8, true) + CPUTiming.FetchCycles(0x020CECA0, 2, true);
            // ldr r3, [sp, #0x30]
            ctx.R3 = Loads.Word(ctx.R13 + 0x30);

            // ldr r2, [sp, #0x4c]
            ctx.R2 = Loads.Word(ctx.R13 + 0x4c);

            // mov r0, r4
            ctx.R0 = ctx.R4;

            // add r2, r3, r2
            ctx.R2 = ctx.R3 + ctx.R2;

            // add r2, #0x57
            ctx.R2 = ctx.R2 + 0x57;

            // ldrb r2, [r2]
            ctx.R2 = Read8(ctx.R2);

            // ldr r3, [sp, #0x28]
            ctx.R3 = Loads.Word(ctx.R13 + 0x28);

            // adds r1, r5, #0
            uint _l_176 = ctx.R5;
            uint _l_177 = 0;
            uint _l_178 = _l_176 + _l_177;
            ctx.N = (int)_l_178 < 0;
            ctx.Z = _l_178 == 0;
            ctx.C = _l_178 < _l_176;
            ctx.V = (int)((_l_176 ^ _l_178) & (_l_177 ^ _l_178)) < 0;
            ctx.R1 = _l_178;

            // bl #0x20ce1fc
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CE1FC, true);
            ctx.R14 = 0x020CECA5;
            Recomp.PushActiveCall(0x020CECA4);
            Funcs.FUN_020CE1FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CECA4))
                return;
            _RESUME_020CECA4:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CECA0, 6, true);
            // mov r0, #0x5d
            ctx.R0 = 0x5d;

            // lsl r0, r0, #2
            ctx.R0 = ctx.R0 << 2;

            // add r0, r4, r0
            ctx.R0 = ctx.R4 + ctx.R0;

            // adds r0, r0, r7
            uint _l_179 = ctx.R0;
            uint _l_180 = ctx.R7;
            uint _l_181 = _l_179 + _l_180;
            ctx.N = (int)_l_181 < 0;
            ctx.Z = _l_181 == 0;
            ctx.C = _l_181 < _l_179;
            ctx.V = (int)((_l_179 ^ _l_181) & (_l_180 ^ _l_181)) < 0;
            ctx.R0 = _l_181;

            // bl #0x206bac8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BAC8, true);
            ctx.R14 = 0x020CECB1;
            Recomp.PushActiveCall(0x020CECB0);
            Funcs.FUN_0206BAC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CECB0))
                return;
            // This label is both the target for skipped parts and the return point of the second
            // FUN_0206BAC8 call.
            _RESUME_020CECB0:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CECA0, 5, true);
            // ldr r0, [sp, #0x14]
            ctx.R0 = Loads.Word(ctx.R13 + 0x14);

            // add r0, #1
            ctx.R0 = ctx.R0 + 1;

            // str r0, [sp, #0x14]
            Write32(ctx.R13 + 20, ctx.R0);

            // cmp r0, #5
            uint _l_182 = ctx.R0;
            // bge leaves the loop once i reaches 5. Otherwise control goes back to 0x020CEA88,
            // where events are checked again.
            uint _l_183 = 5;
            uint _l_184 = _l_182 - _l_183;
            ctx.N = (int)_l_184 < 0;
            ctx.V = (int)((_l_182 ^ _l_183) & (_l_182 ^ _l_184)) < 0;

            // bge #0x20cecbc
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CECBC, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CECA0, 1, true);
                // b #0x20cea88
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CEA88, true);
                goto _RESUME_020CEA88;
            }

            _RESUME_020CECBC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CECA0, 2, true) + CPUTiming.FetchCycles(0x020CECC0, 2, true);
            // mov r0, r4
            ctx.R0 = ctx.R4;

            // adds r0, #0xac
            uint _l_185 = ctx.R0;
            uint _l_186 = 0xac;
            uint _l_187 = _l_185 + _l_186;
            ctx.N = (int)_l_187 < 0;
            ctx.Z = _l_187 == 0;
            ctx.C = _l_187 < _l_185;
            ctx.V = (int)((_l_185 ^ _l_187) & (_l_186 ^ _l_187)) < 0;
            ctx.R0 = _l_187;

            // bl #0x206bac8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BAC8, true);
            ctx.R14 = 0x020CECC5;
            Recomp.PushActiveCall(0x020CECC4);
            Funcs.FUN_0206BAC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CECC4))
                return;
            _RESUME_020CECC4:;

            // [sp+0x30] + 7 is byte 0x1B of the entry chosen at the start. A value of 1 skips
            // FUN_020CE2C0 and its FUN_0206BAC8 call; any other value is passed in r1 along with
            // the mode in r2.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CECC0, 4, true);
            // ldr r0, [sp, #0x30]
            ctx.R0 = Loads.Word(ctx.R13 + 0x30);

            // ldrb r1, [r0, #7]
            ctx.R1 = Read8(ctx.R0 + 7);

            // cmp r1, #1
            uint _l_188 = ctx.R1 - 1;
            ctx.Z = _l_188 == 0;

            // beq #0x20cecde
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CECDE, true);
                goto _RESUME_020CECDE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CECC0, 5, true);
            // add r2, sp, #0x170
            ctx.R2 = ctx.R13 + 0x170;

            // ldrb r2, [r2, #0x12]
            ctx.R2 = Read8(ctx.R2 + 0x12);

            // adds r0, r4, #0
            uint _l_189 = ctx.R4;
            uint _l_190 = 0;
            uint _l_191 = _l_189 + _l_190;
            ctx.N = (int)_l_191 < 0;
            ctx.Z = _l_191 == 0;
            ctx.C = _l_191 < _l_189;
            ctx.V = (int)((_l_189 ^ _l_191) & (_l_190 ^ _l_191)) < 0;
            ctx.R0 = _l_191;

            // bl #0x20ce2c0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CE2C0, true);
            ctx.R14 = 0x020CECD7;
            Recomp.PushActiveCall(0x020CECD6);
            Funcs.FUN_020CE2C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CECD6))
                return;
            _RESUME_020CECD6:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CECC0, 4, true);
            // mov r0, r4
            ctx.R0 = ctx.R4;

            // adds r0, #0xac
            uint _l_192 = ctx.R0;
            uint _l_193 = 0xac;
            uint _l_194 = _l_192 + _l_193;
            ctx.N = (int)_l_194 < 0;
            ctx.Z = _l_194 == 0;
            ctx.C = _l_194 < _l_192;
            ctx.V = (int)((_l_192 ^ _l_194) & (_l_193 ^ _l_194)) < 0;
            ctx.R0 = _l_194;

            // bl #0x206bac8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BAC8, true);
            ctx.R14 = 0x020CECDF;
            Recomp.PushActiveCall(0x020CECDE);
            Funcs.FUN_0206BAC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CECDE))
                return;
            _RESUME_020CECDE:;

            // 0xE9 << 4 = 0xE90. The halfwords at 0xE90, 0xE96, 0xE94 and 0xE92 all end as 0
            // (0xE96 is read back after being stored as 0). Then bits 0 and 1 of the halfword at
            // 0xE9C are cleared.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CECC0, 1, true) + CPUTiming.FetchCycles(0x020CECE0, 16, true) + CPUTiming.FetchCycles(0x020CED00, 16, true) + CPUTiming.FetchCycles(0x020CED20, 16, true) + CPUTiming.FetchCycles(0x020CED40, 1, true);
            // mov r0, #0xe9
            ctx.R0 = 0xe9;

            // lsl r0, r0, #4
            ctx.R0 = ctx.R0 << 4;

            // mov r2, #0
            ctx.R2 = 0;

            // strh r2, [r4, r0]
            Write16(ctx.R4 + ctx.R0, (ushort)ctx.R2);

            // add r1, r0, #6
            ctx.R1 = ctx.R0 + 6;

            // strh r2, [r4, r1]
            Write16(ctx.R4 + ctx.R1, (ushort)ctx.R2);

            // ldrh r2, [r4, r1]
            ctx.R2 = Loads.Halfword(ctx.R4 + ctx.R1);

            // add r1, r0, #4
            ctx.R1 = ctx.R0 + 4;

            // strh r2, [r4, r1]
            Write16(ctx.R4 + ctx.R1, (ushort)ctx.R2);

            // add r1, r0, #2
            ctx.R1 = ctx.R0 + 2;

            // strh r2, [r4, r1]
            Write16(ctx.R4 + ctx.R1, (ushort)ctx.R2);

            // mov r1, r0
            ctx.R1 = ctx.R0;

            // add r1, #0xc
            ctx.R1 = ctx.R1 + 12;

            // ldrh r2, [r4, r1]
            ctx.R2 = Loads.Halfword(ctx.R4 + ctx.R1);

            // mov r1, #1
            ctx.R1 = 1;

            // bic r2, r1
            ctx.R2 = ctx.R2 & ~ctx.R1;

            // mov r1, r0
            ctx.R1 = ctx.R0;

            // add r1, #0xc
            ctx.R1 = ctx.R1 + 12;

            // strh r2, [r4, r1]
            Write16(ctx.R4 + ctx.R1, (ushort)ctx.R2);

            // mov r1, r0
            ctx.R1 = ctx.R0;

            // add r1, #0xc
            ctx.R1 = ctx.R1 + 12;

            // ldrh r2, [r4, r1]
            ctx.R2 = Loads.Halfword(ctx.R4 + ctx.R1);

            // mov r1, #2
            ctx.R1 = 2;

            // add r0, #0xc
            ctx.R0 = ctx.R0 + 12;

            // bic r2, r1
            ctx.R2 = ctx.R2 & ~ctx.R1;

            // strh r2, [r4, r0]
            Write16(ctx.R4 + ctx.R0, (ushort)ctx.R2);

            // add r0, sp, #0x170
            ctx.R0 = ctx.R13 + 0x170;

            // ldrb r0, [r0, #0x12]
            ctx.R0 = Read8(ctx.R0 + 0x12);

            // ldr r1, =0x020f9884
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CED54);
            // Each mode has a row of four signed bytes at 0x020F9884 + (mode − 1) × 4. Each byte
            // is shifted left 12 into the words at r4+0x18, +0x1C, +0x24 and +0x28; +0x20 is not
            // written. Mode 3 reads offset 8, and a byte of −2 stores 0xFFFFE000. A mode byte of 0
            // wraps the offset to 0xFFFFFFFC, four bytes before the table.
            ctx.R1 = 0x020F9884;

            // subs r0, r0, #1
            uint _l_195 = ctx.R0;
            uint _l_196 = 1;
            uint _l_197 = _l_195 - _l_196;
            ctx.V = (int)((_l_195 ^ _l_196) & (_l_195 ^ _l_197)) < 0;
            // This subs only records V; lsls later sets N, Z and C.
            ctx.R0 = _l_197;

            // lsl r0, r0, #2
            ctx.R0 = ctx.R0 << 2;

            // ldrsb r1, [r1, r0]
            ctx.R1 = (uint)(sbyte)Read8(ctx.R1 + ctx.R0);

            // lsl r1, r1, #0xc
            ctx.R1 = ctx.R1 << 12;

            // str r1, [r4, #0x18]
            Write32(ctx.R4 + 24, ctx.R1);

            // ldr r1, =0x020f9885
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CED58);
            ctx.R1 = 0x020F9885;

            // ldrsb r1, [r1, r0]
            ctx.R1 = (uint)(sbyte)Read8(ctx.R1 + ctx.R0);

            // lsl r1, r1, #0xc
            ctx.R1 = ctx.R1 << 12;

            // str r1, [r4, #0x1c]
            Write32(ctx.R4 + 28, ctx.R1);

            // ldr r1, =0x020f9886
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CED5C);
            ctx.R1 = 0x020F9886;

            // ldrsb r1, [r1, r0]
            ctx.R1 = (uint)(sbyte)Read8(ctx.R1 + ctx.R0);

            // lsl r1, r1, #0xc
            ctx.R1 = ctx.R1 << 12;

            // str r1, [r4, #0x24]
            Write32(ctx.R4 + 36, ctx.R1);

            // ldr r1, =0x020f9887
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CED60);
            ctx.R1 = 0x020F9887;

            // ldrsb r0, [r1, r0]
            ctx.R0 = (uint)(sbyte)Read8(ctx.R1 + ctx.R0);

            // lsls r0, r0, #0xc
            uint _l_198 = ctx.R0 << 12;
            ctx.N = (int)_l_198 < 0;
            ctx.Z = _l_198 == 0;
            // Carry is bit 20 of the value before the shift, the last bit shifted out by a 12-bit
            // left shift.
            ctx.C = (ctx.R0 & 0x100000) != 0;
            ctx.R0 = _l_198;

            // str r0, [r4, #0x28]
            Write32(ctx.R4 + 40, ctx.R0);

            // ldr r0, [sp, #0x2c]
            ctx.R0 = Loads.Word(ctx.R13 + 0x2c);

            // bl #0x2026ce8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
            // The two FUN_02026CE8 calls take the results saved at sp+0x2C and sp+0x64, in that
            // order.
            ctx.R14 = 0x020CED43;
            Recomp.PushActiveCall(0x020CED42);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CED42))
                return;
            _RESUME_020CED42:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CED40, 3, true);
            // ldr r0, [sp, #0x64]
            ctx.R0 = Loads.Word(ctx.R13 + 0x64);

            // bl #0x2026ce8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
            ctx.R14 = 0x020CED49;
            Recomp.PushActiveCall(0x020CED48);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CED48))
                return;
            _RESUME_020CED48:;

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CED40, 4, true);
            // adds r0, r4, #0
            uint _l_199 = ctx.R4;
            // r0 returns r4, the object passed in r0, and the flags from this adds are the ones
            // left on return.
            uint _l_200 = 0;
            uint _l_201 = _l_199 + _l_200;
            ctx.N = (int)_l_201 < 0;
            ctx.Z = _l_201 == 0;
            ctx.C = _l_201 < _l_199;
            ctx.V = (int)((_l_199 ^ _l_201) & (_l_200 ^ _l_201)) < 0;
            ctx.R0 = _l_201;

            // add sp, sp, #0x1fc
            ctx.R13 = ctx.R13 + 0x1fc;

            // add sp, sp, #0xc8
            ctx.R13 = ctx.R13 + 0xc8;

            // pop {r4, r5, r6, r7, pc}
            uint _ea_2 = ctx.R13;
            // The pop reads five words from the frame base after the locals are freed. The two
            // additions must match the 0x1FC and 0xC8 subtracted at entry, or R4–R7 and the return
            // address come from the wrong slots.
            uint _ea_3 = _ea_2;
            ctx.R4 = Read32(_ea_3);
            ctx.R5 = Read32(_ea_3 + 4);
            ctx.R6 = Read32(_ea_3 + 8);
            ctx.R7 = Read32(_ea_3 + 12);
            uint _l_202 = Read32(_ea_3 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea_3, 5, false);
            ctx.R13 = _ea_2 + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(_l_202, (_l_202 & 1) != 0);
            // If the popped return address equals the caller's R14 captured at entry (Thumb bit
            // cleared), this is an ordinary return. Any other value means the guest stack was
            // rewritten, so the address is dispatched below.
            if ((_l_202 & ~1u) != _l_00)
            {
                uint _l_203 = _l_202 & ~1u;
                // Only labels inside this routine are listed. A new label the guest can return
                // into needs a case here as well as an entry in the resume list at the top.
                switch (_l_203)
                {
                    case 0x020CE8D2: goto _RESUME_020CE8D2;
                    case 0x020CE8FE: goto _RESUME_020CE8FE;
                    case 0x020CE924: goto _RESUME_020CE924;
                    case 0x020CE966: goto _RESUME_020CE966;
                    case 0x020CE998: goto _RESUME_020CE998;
                    case 0x020CE9B4: goto _RESUME_020CE9B4;
                    case 0x020CE9C2: goto _RESUME_020CE9C2;
                    case 0x020CEA22: goto _RESUME_020CEA22;
                    case 0x020CEA34: goto _RESUME_020CEA34;
                    case 0x020CEA36: goto _RESUME_020CEA36;
                    case 0x020CEA40: goto _RESUME_020CEA40;
                    case 0x020CEA48: goto _RESUME_020CEA48;
                    case 0x020CEA4E: goto _RESUME_020CEA4E;
                    case 0x020CEA72: goto _RESUME_020CEA72;
                    case 0x020CEA88: goto _RESUME_020CEA88;
                    case 0x020CEAAE: goto _RESUME_020CEAAE;
                    case 0x020CEAB0: goto _RESUME_020CEAB0;
                    case 0x020CEAF8: goto _RESUME_020CEAF8;
                    case 0x020CEB0A: goto _RESUME_020CEB0A;
                    case 0x020CEB26: goto _RESUME_020CEB26;
                    case 0x020CEB2E: goto _RESUME_020CEB2E;
                    case 0x020CEB7C: goto _RESUME_020CEB7C;
                    case 0x020CEBC4: goto _RESUME_020CEBC4;
                    case 0x020CEBE6: goto _RESUME_020CEBE6;
                    case 0x020CEC40: goto _RESUME_020CEC40;
                    case 0x020CECB0: goto _RESUME_020CECB0;
                    case 0x020CECBC: goto _RESUME_020CECBC;
                    case 0x020CECDE: goto _RESUME_020CECDE;
                }
                // Any popped address from 0x020CE7E2 up to 0x020CED63 that matched no label above
                // throws. 0x020CE7E2 + 1410 = 0x020CED64, the address of FUN_020CED64. An address
                // below 0x020CE7E2 wraps to a large unsigned value, fails this test and goes on to
                // IndirectJump. The error reports 0x020CED4E, the address of the pop.
                if (_l_203 - 0x020CE7E2u < 1410u)
                    throw Recomp.JumpError("FUN_020CE7E0", 0x020CED4E, _l_202);
                // R14 is captured before IndirectJump runs and is passed to TailJump together with
                // the entry return address.
                uint _l_204 = ctx.R14;
                Recomp.IndirectJump(ctx, _l_202);
                Recomp.TailJump(ctx, _l_204, _l_00);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_l_202 & 1u) << 5, 0xFF);
        }
    }
}
