using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        // FUN_038000F0 [primary]
        public static void FUN_038000F0(RecompContext ctx)
        {
            NoteEntry(0x038000f0);
            uint _tmp;
            uint _tmp2;
            uint _tmp3;
            uint _tmp4;
            uint _tmp5;
            uint _tmp6;
            uint _tmp7;
            uint _tmp8;
            uint LR;
            // The caller's return address with the Thumb bit cleared; a final jump to this address
            // counts as a normal return.
            uint _as = ctx.R14 & 0xfffffffe;

            // When an unwind resumes inside this function, execution re-enters at the matching
            // label and skips the entry work.
            if (HasPendingResume && TakePendingResume(0x03800104)) goto L_0x03800104;
            if (HasPendingResume && TakePendingResume(0x0380010a)) goto L_0x0380010a;
            Scheduler.Cycles += 20;
            NoteBlock(ctx, 0x038000f0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x038000f0);

            // 0x038000f0: PUSH {R3, R4, R5, LR}
            _tmp = ctx.R13;
            _tmp2 = _tmp - 0x10;
            Write32(_tmp2, ctx.R3);
            Write32(_tmp2 + 4, ctx.R4);
            Write32(_tmp2 + 8, ctx.R5);
            Write32(_tmp2 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp2, 4);
            ctx.R13 -= 0x10;

            // 0x038000f2: MOV R5, R0
            ctx.R5 = ctx.R0;

            // 0x038000f4: LDR R0, [PC, #0x28]
            ctx.R0 = Word(0x03800120);

            // 0x038000f6: LDR R4, [R5, #0x28]
            ctx.R4 = Word(ctx.R5 + 40);

            // 0x038000f8: LDR R1, [R0, #0x4]
            ctx.R1 = Word(ctx.R0 + 4);

            // 0x038000fa: CMP R4, R1
            {uint _op1=(uint)(ctx.R4), _op2=(uint)(ctx.R1); ctx.C=_op1>=_op2;};

            // 0x038000fc: BLO 0x03800104
            if(!ctx.C) { Scheduler.Cycles += 4; } else {
            // The call below is made only when R4 is below the word at table+4 or not below the
            // word at table+8. Otherwise it jumps to 0x0380010a.
            Scheduler.Cycles += 8;

            // 0x038000fe: LDR R0, [R0, #0x8]
            ctx.R0 = Word(ctx.R0 + 8);

            // 0x03800100: CMP R4, R0
            {uint _op1=(uint)(ctx.R4), _op2=(uint)(ctx.R0); ctx.C=_op1>=_op2;};

            // 0x03800102: BLO 0x0380010A
            if(!ctx.C) {
            Scheduler.Cycles += 4;
            goto L_0x0380010a;
            }
            }
L_0x03800104:
            Scheduler.Cycles += 6;

            // 0x03800104: ADD R0, R4, #0x0
            {uint _op1=(uint)(ctx.R4), _op2=(uint)(0x0), _result=_op1+_op2; ctx.N=(int)_result<0; ctx.Z=_result==0; ctx.C=_result<_op1; ctx.V=(int)((_op1^_result)&(_op2^_result))<0; ctx.R0=_result;};

            // 0x03800106: BL 0x03800424
            Scheduler.Cycles += 4;
            // Bit 0 is set so that returning to this address stays in Thumb state.
            ctx.R14 = 0x0380010b;
            // Records 0x0380010a as the resume point in case the callee unwinds.
            PushActiveCall(0x0380010a);
            Funcs.FUN_03800424(ctx);
            PopActiveCall();
            // While unwinding, leave unless this frame is the resume target.
            if (IsUnwinding && !TryResumeAt(0x0380010a)) return;
L_0x0380010a:
            Scheduler.Cycles += 36;

            // 0x0380010a: LDR R0, [PC, #0x14]
            ctx.R0 = Word(0x03800120);

            // 0x0380010c: LDR R0, [R0, #0x4]
            ctx.R0 = Word(ctx.R0 + 4);

            // 0x0380010e: SUB R1, R4, R0
            ctx.R1 = ctx.R4 - ctx.R0;

            // 0x03800110: LDR R0, [PC, #0x10]
            ctx.R0 = Word(0x03800124);

            // 0x03800112: LDRB R0, [R0, R1]
            ctx.R0 = Read8(ctx.R0 + ctx.R1);

            // 0x03800114: LDR R1, [R5, #0x28]
            ctx.R1 = Word(ctx.R5 + 40);

            // 0x03800116: ADD R1, R1, #0x1
            _tmp3 = ctx.R1;
            _tmp4 = 0x1;
            _tmp5 = _tmp3 + _tmp4;
            ctx.N = (int)_tmp5 < 0;
            ctx.Z = _tmp5 == 0;
            ctx.C = _tmp5 < _tmp3;
            ctx.V = (int)((_tmp3 ^ _tmp5) & (_tmp4 ^ _tmp5)) < 0;
            ctx.R1 = _tmp5;

            // 0x03800118: STR R1, [R5, #0x28]
            Write32(ctx.R5 + 40, ctx.R1);

            // 0x0380011a: POP {R3, R4, R5}
            _tmp6 = ctx.R13;
            ctx.R3 = Read32(_tmp6);
            ctx.R4 = Read32(_tmp6 + 4);
            ctx.R5 = Read32(_tmp6 + 8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_tmp6, 3);
            ctx.R13 = _tmp6 + 0xc;

            // 0x0380011c: POP {R3}
            _tmp7 = ctx.R13;
            // The second pop loads the saved LR into R3, so R13 ends 0x10 higher, matching the
            // push.
            ctx.R3 = Read32(_tmp7);
            ctx.R13 += 0x4;

            // 0x0380011e: BX R3
            _tmp8 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_tmp8, (_tmp8 & 1) != 0);
            if((_tmp8 & 0xfffffffe) == _as) goto L_return;
            if ((_tmp8 & 0xfffffffe) == 0x03800104u) goto L_0x03800104;
            if ((_tmp8 & 0xfffffffe) == 0x0380010au) goto L_0x0380010a;
            // The unsigned subtraction wraps for lower addresses, so only targets from 0x038000f2
            // to 0x0380011f that are not known labels raise an error.
            if ((_tmp8 & 0xfffffffe) - 0x038000f2u < 0x2e)
                throw JumpError("FUN_038000F0", 0x0380011e, _tmp8);
            LR = ctx.R14;
            IndirectJump(ctx, _tmp8);
            TailJump(ctx, LR, _as);
            L_return: ;
            // Copies bit 0 of the return address into the CPSR T bit (bit 5).
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_tmp8 & 1) << 5, 0xFF);
        }

        // static_1_03800128 [tail]
        public static void static_1_03800128(RecompContext ctx)
        {
            NoteEntry(0x03800128);
            uint _tmp;
            uint _tmp2;
            uint _tmp3;
            uint _tmp4;
            uint _tmp5;
            uint _tmp6;
            uint LR;
            uint _as = ctx.R14 & 0xfffffffe;

            Scheduler.Cycles += 24;
            NoteBlock(ctx, 0x03800128);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x03800128);

            // 0x03800128: ADD R2, R0, #0x0
            _tmp = ctx.R0;
            _tmp2 = 0x0;
            _tmp3 = _tmp + _tmp2;
            ctx.C = _tmp3 < _tmp;
            ctx.V = (int)((_tmp ^ _tmp3) & (_tmp2 ^ _tmp3)) < 0;
            ctx.R2 = _tmp3;

            // 0x0380012a: MOV R1, #0x24
            ctx.R1 = 0x24;

            // 0x0380012c: LDR R3, =0x038061B0
            ctx.R3 = 0x038061b0;

            // 0x0380012e: MUL R2, R1, R2
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R2);
            // Entries are 0x24 bytes, so index 3 gives offset 0x6C and address 0x0380621C.
            _tmp4 = ctx.R1 * ctx.R2;
            ctx.R2 = _tmp4;

            // 0x03800130: LDRB R1, [R3, R2]
            ctx.R1 = Read8(ctx.R3 + ctx.R2);

            // 0x03800132: MOV R0, #0x2
            ctx.R0 = 0x2;

            // 0x03800134: ORR R0, R0, R1
            _tmp5 = ctx.R0 | ctx.R1;
            // Logical ORR updates only N and Z; C and V keep their values.
            ctx.N = (int)_tmp5 < 0; ctx.Z = (_tmp5) == 0;
            ctx.R0 = _tmp5;

            // 0x03800136: STRB R0, [R3, R2]
            Write8(ctx.R3 + ctx.R2, (byte)ctx.R0);

            // 0x03800138: BX LR
            _tmp6 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_tmp6, (_tmp6 & 1) != 0);
            if ((_tmp6 & 0xfffffffe) == _as) goto L_return;
            // Targets from 0x0380012a to 0x0380013f lie inside this routine and are treated as
            // invalid.
            if ((_tmp6 & 0xfffffffe) - 0x0380012au < 0x16)
                throw JumpError("static_1_03800128", 0x03800138, _tmp6);
            LR = ctx.R14;
            IndirectJump(ctx, _tmp6);
            TailJump(ctx, LR, _as);
            L_return: ;
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
        }
    }
}
